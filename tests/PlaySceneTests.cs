/*
 * Plays the game scene through the host's own text commands and checks positions, sprites, labels,
 * PlayerPrefs and printed lines. Each wait of s seconds runs round(s × 60) frames of 1/60 s, and
 * every test begins with a tap on PlayButton in the start scene. Some tests step Engine directly
 * or set script fields to reach a state sooner than play would.
 */
using UnityEngine;
using Xunit;

public class PlaySceneTests : Play
{
    [Fact]
    public void TiltMovesTheCharacterAgainstItInsideTheView()
    {
        // The wait of 0.5 s is 30 frames; -2.5 from x 0 fits 50 units a second per unit of tilt,
        // moving against the tilt.
        Launch("tap Playbuttons PlayButton", "tilt 0.1", "wait 0.5");
        Assert.Equal(-2.5f, At("afrojack").position.x, 0.1f);
        Do("tilt -1", "wait 1");
        // A full tilt for one second would move 50 units, so 5.125 is the stop at the view's right
        // side.
        Assert.Equal(5.125f, At("afrojack").position.x, 0.01f);
    }

    [Fact]
    public void ACaughtBeerScoresBanksACoinAndSounds()
    {
        Launch("tap Playbuttons PlayButton");
        CatchABeer();
        Assert.Equal(("1", 1), (Text("score"), PlayerPrefs.GetInt("ScoreToMoney")));
        Assert.Contains("audio: play zap", Printed);
    }

    [Fact]
    public void AHazardBottleReversesTheTiltForThreeSecondsAndVibrates()
    {
        Launch("tap Playbuttons PlayButton");
        Drop(s => s.BottlePrefab, "afrojack");
        Do("wait 0.1", "tilt 0.1", "wait 1");
        Assert.Contains("vibrate", Printed);
        // With the tilt reversed, 0.1 × 50 × 1 s moves 5 units to the right instead of the left.
        Assert.Equal(5f, At("afrojack").position.x, 0.1f);
        // Another 2.1 s takes the time past the three seconds, so the next 0.5 s moves 2.5 to the
        // left again.
        Do("wait 2.1");
        float x = At("afrojack").position.x;
        Do("wait 0.5");
        Assert.Equal(x - 2.5f, At("afrojack").position.x, 0.1f);
    }

    [Fact]
    public void BeersFallFromTheTopSlots()
    {
        Launch("tap Playbuttons PlayButton");
        var beer = GameObject.Find("spawner").GetComponent<spawner>().BeerClone;
        Assert.Equal((12f, 19f), (beer.transform.position.y, beer.transform.position.z));
        Assert.InRange(beer.transform.position.x, -3.7f, 5.6f);
        Do("wait 1");
        Assert.Equal(8.5f, beer.transform.position.y, 0.1f);
    }

    [Fact]
    public void ThePaceQuickensAtSevenAndBottlesComeFromAHundred()
    {
        // Tilted to the edge, the character catches nothing and the score stays where it is set.
        Launch("tap Playbuttons PlayButton", "tilt 1");
        var spawner = GameObject.Find("spawner").GetComponent<spawner>();
        var player = GameObject.Find("afrojack").GetComponent<controller>();
        float NextSpawn()
        {
            var last = spawner.BeerClone;
            while (spawner.BeerClone == last)
                Engine.Step(Program.Frame);
            return Time.time;
        }
        // Operands run left to right, so this is the second spawn time minus the first; 0.02 s
        // allows about one frame.
        Assert.Equal(1.5f, -NextSpawn() + NextSpawn(), 0.02f);
        player.counterofbeers = 7;
        // Lets one spawn pass before the new interval is measured.
        NextSpawn();
        Assert.Equal(1.2f, -NextSpawn() + NextSpawn(), 0.02f);
        player.counterofbeers = 99;
        // No bottle after six seconds at 99 but one within 0.1 s at 100 puts the threshold at 100.
        Do("wait 6");
        Assert.Null(spawner.BottleClone ?? spawner.BottleClone2);
        player.counterofbeers = 100;
        Do("wait 0.1");
        Assert.NotNull(spawner.BottleClone ?? spawner.BottleClone2);
    }

    [Fact]
    public void MissedBeersCostTheLivesThenTheGameIsOver()
    {
        // Tilt 1 holds the character at the edge for 720 frames, long enough here to miss three
        // beers before the back key.
        Launch("tap Playbuttons PlayButton", "tilt 1", "wait 12", "back");
        Assert.Equal(("baby", "baby", "baby"), (Sprite("life1"), Sprite("life2"), Sprite("life3")));
        Assert.Equal((1f, 0f, 0f), (Scale("dead"), Scale("afrojack"), Scale("onbackbtn")));
        Assert.Equal((1, 1f), (PlayerPrefs.GetInt("murtuv"), Time.timeScale));
        Assert.Contains("ad: video", Printed);
        Do("tap Death ifyes", "tap Death ifno");
        Assert.Contains("quit", Printed);
        Assert.Equal((0f, "heart"), (Scale("dead"), Sprite("life1")));
        Do("tap Death startmenu");
        Assert.NotNull(GameObject.Find("ShopButton"));
    }

    [Fact]
    public void OnlyAMissedPickupCostsALife()
    {
        Launch("tap Playbuttons PlayButton");
        // Both drops land on Death's box; only the pickup-tagged beer takes a heart.
        Drop(s => s.BottlePrefab2, "Death");
        Do("wait 0.1");
        Assert.Equal("heart", Sprite("life1"));
        Drop(s => s.BeerPrefab, "Death");
        Do("wait 0.1");
        Assert.Equal("baby", Sprite("life1"));
    }

    [Fact]
    public void TheBackKeyPausesAndTheMenuResumesRestartsAndQuits()
    {
        Launch("tap Playbuttons PlayButton", "back");
        var beer = At("beer(Clone)");
        float y = beer.position.y;
        Do("wait 1");
        // A timeScale of 0 makes every scaled deltaTime 0, so the beer does not move during the
        // wait.
        Assert.Equal((1f, 0f, y), (Scale("onbackbtn"), Time.timeScale, beer.position.y));
        Do("tap Main Camera resume");
        Assert.Equal((0f, 1f), (Scale("onbackbtn"), Time.timeScale));
        Do("back", "tap Main Camera restart");
        Assert.Equal((0f, 1f), (Scale("onbackbtn"), Time.timeScale));
        // Nothing here ends the run on quit, so back and startmenu still load the start scene.
        Do("tap Main Camera quit", "back", "tap Main Camera startmenu");
        Assert.Contains("quit", Printed);
        Assert.Equal(1f, Time.timeScale);
        Assert.NotNull(GameObject.Find("ShopButton"));
    }
}
