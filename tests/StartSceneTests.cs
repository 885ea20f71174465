/*
 * Drives the start scene through scripted commands and checks what they leave behind: the printed
 * log, sprite names, text, object scales and PlayerPrefs values. Launch opens a session with the
 * given commands, and Do runs more commands in that same session. A command either taps a handler
 * on a named object, waits a number of seconds, or presses back. Several tests set PlayerPrefs or
 * the static ad result before Launch so that the scene starts from that state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class StartSceneTests : Play
{
    [Fact]
    public void PlayLoadsThePlaySceneAndOpenURLAsksForThePrivacyPolicy()
    {
        // The privacy link is tapped before Play, so the log holds the URL request and the play
        // scene's spawner exists afterwards.
        Launch("tap Playbuttons OpenURL", "tap Playbuttons PlayButton");
        Assert.Contains("open url: https://solriren.com/privPol/pullout/", Printed);
        Assert.NotNull(GameObject.Find("spawner"));
    }

    [Fact]
    public void MusicPlaysAcrossScenesAndTurnsOffAndOn()
    {
        Launch();
        // Either track may start first, so the pattern accepts both.
        Assert.Matches("audio: play (first|second)", Printed);
        Do("tap AudioManager PlayAudio");
        // Turning audio off swaps the button sprite and stores 1 under turned4.
        Assert.Equal(("isOf", 1), (Sprite("myBtn"), PlayerPrefs.GetInt("turned4")));
        Assert.Contains("audio: stop", Printed);
        Do("tap AudioManager PlayAudio", "tap Playbuttons PlayButton");
        // The second tap stores 0 again, and the manager object survives the change to the play
        // scene.
        Assert.Equal(0, PlayerPrefs.GetInt("turned4"));
        Assert.Contains(Engine.kept, kept => kept.name == "AudioManager");
    }

    [Fact]
    public void EffectsTurnOffAndOnAndTheCatchIsSilentWhileOff()
    {
        Launch("tap AudioManager PlayMusic");
        // Taps alternate the setting: off (1), on (0), then off again before play.
        Assert.Equal(("mIsOf", 1), (Sprite("myMusic"), PlayerPrefs.GetInt("music")));
        Do("tap AudioManager PlayMusic");
        Assert.Equal(("mIsOn", 0), (Sprite("myMusic"), PlayerPrefs.GetInt("music")));
        Do("tap AudioManager PlayMusic", "tap Playbuttons PlayButton");
        // With the setting off, a catch still scores but no zap sound is logged.
        CatchABeer();
        Assert.Equal("1", Text("score"));
        Assert.DoesNotContain("audio: play zap", Printed);
    }

    [Fact]
    public void TheShopOpensAndCloses()
    {
        Launch("tap ShopButton OnShopButton");
        Assert.Equal(1f, Scale("shop"));
        Do("tap ShopButton OnCloseShop");
        Assert.Equal(0f, Scale("shop"));
    }

    [Fact]
    public void BuyingACharacterChargesItsPriceAndItPlays()
    {
        PlayerPrefs.SetInt("ScoreToMoney", 2000);
        // Example: 2000 minus the player2 price leaves 425, so that character costs 1575; Choice1
        // becomes 2 and RockOwned2 records ownership.
        Launch("tap ShopButton OnPlayer2");
        Assert.Equal(("425", "owned"), (Text("money"), Text("rockPrice")));
        Assert.Equal(("SelectedChoice", "Buy"), (Sprite("player2"), Sprite("player1")));
        Assert.Equal((2, 425, 1), (PlayerPrefs.GetInt("Choice1"), PlayerPrefs.GetInt("ScoreToMoney"), PlayerPrefs.GetInt("RockOwned2")));
        Do("tap Playbuttons PlayButton");
        // In play, the chosen character's object is at full scale and the other is hidden.
        Assert.Equal((1f, 0f), (Scale("skalata"), Scale("afrojack")));
    }

    [Fact]
    public void TheShopRefusesWhatTheBalanceDoesNotReachAndChargesOnce()
    {
        PlayerPrefs.SetInt("ScoreToMoney", 1600);
        // 1600 is below player4's price, so nothing changes; buying player2 then leaves 1600 −
        // 1575 = 25, and selecting it again after player1 charges nothing more.
        Launch("tap ShopButton OnPlayer4");
        Assert.Equal(("1600", "locked", 0), (Text("money"), Sprite("player4"), PlayerPrefs.GetInt("Choice1")));
        Do("tap ShopButton OnPlayer2", "tap ShopButton OnPlayer1", "tap ShopButton OnPlayer2");
        Assert.Equal(("25", 25), (Text("money"), PlayerPrefs.GetInt("ScoreToMoney")));
    }

    [Fact]
    public void OwnedCharactersShowBuyAndAPurchaseRelocksWhatIsNoLongerAffordable()
    {
        PlayerPrefs.SetInt("ScoreToMoney", 3200);
        PlayerPrefs.SetInt("SantaOwned2", 1);
        Launch();
        Assert.Equal(("Rock", "Alien", "Buy", "owned"), (Sprite("player2"), Sprite("player3"), Sprite("player4"), Text("santaPrice")));
        // Buying player3 leaves 3200 − 3150 = 50, which no longer covers player2's 1575, so
        // player2 relocks while player4 keeps Buy.
        Do("tap ShopButton OnPlayer3");
        Assert.Equal(("50", "locked", "Buy"), (Text("money"), Sprite("player2"), Sprite("player4")));
    }

    [Fact]
    public void AWatchedRewardedAdPaysTwentyAndLocksTheButton()
    {
        Launch("tap rewardedAd ShowRUSURE");
        Assert.Equal(1f, Scale("rusure"));
        Do("tap rewardedAd HideRUSURE", "tap rewardedAd ShowAd");
        Assert.Equal(0f, Scale("rusure"));
        Assert.Contains("ad: rewardedVideo, Finished", Printed);
        Assert.Equal(("20", 20), (Text("money"), PlayerPrefs.GetInt("ScoreToMoney")));
        Assert.Equal(("locked", false), (Sprite("addBtn"), GameObject.Find("addBtn").GetComponent<Button>().interactable));
    }

    [Fact]
    public void ASkippedAdPaysNothingAndTheCooldownRefusesASecond()
    {
        // The skipped view pays nothing, and the finished view after it is refused by the
        // cooldown, so only one ad line is logged and the balance stays 0.
        Advertisement.result = ShowResult.Skipped;
        Launch("tap rewardedAd ShowAd");
        Advertisement.result = ShowResult.Finished;
        Do("tap rewardedAd ShowAd");
        Assert.Single(Printed.Split('\n'), line => line.StartsWith("ad: "));
        Assert.Equal(("0", 0), (Text("money"), PlayerPrefs.GetInt("ScoreToMoney")));
    }

    [Fact]
    public void TheBackKeyMenuResumesReloadsAndQuits()
    {
        Launch("back");
        Assert.Equal(1f, Scale("onbackbtn"));
        Do("tap startscenebackbtn resume");
        Assert.Equal(0f, Scale("onbackbtn"));
        Do("tap startscenebackbtn startmenu", "tap startscenebackbtn quit");
        Assert.Equal(2, Printed.Split('\n').Count(line => line == "scene: startscene"));
        Assert.Contains("quit", Printed);
    }

    [Fact]
    public void BottlesFallBehindTheMenuAndAreClearedAtTheBottom()
    {
        Launch("wait 1");
        // A bottle spawned in the first second sits between 0 and 11.9 on the y axis; ten seconds
        // later it is gone while 5 to 12 bottles remain.
        var first = GameObject.Find("spawnerstartscene").GetComponent<spawnerstartscene>().BeerClone[0];
        Assert.InRange(first.transform.position.y, 0f, 11.9f);
        Do("wait 10");
        Assert.DoesNotContain(first, Engine.scene);
        Assert.InRange(Engine.scene.Count(g => g.name == "bottle(Clone)"), 5, 12);
    }

    [Fact]
    public void TheDecorationsSpin()
    {
        Launch("wait 1");
        // After one second the coin and preview have each turned 61 degrees, and the spinner is at
        // -250 degrees within 1 degree.
        Assert.Equal(61f, At("coin").eulerAngles.z);
        Assert.Equal(61f, At("preview").eulerAngles.y);
        Assert.Equal(-250f, At("spinner").eulerAngles.z, 1f);
        var bottle = GameObject.Find("bottle(Clone)").transform.eulerAngles;
        // Bottles tumble, so their x and y angles together have moved above zero.
        Assert.True(bottle.x + bottle.y > 0f);
    }
}
