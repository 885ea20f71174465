/*
 * Register runs before the first load and stores one builder per scene name in
 * SceneManager.scenes. Engine.Load calls that builder while Engine.building is set, so every
 * object made inside it joins the new scene, while the four prefabs made in Register stay outside
 * and are only cloned. Make places an object and scales it evenly, Box gives it a trigger box, and
 * Picture, Label and Art fill UI fields with named placeholders. Objects made at scale 0 start
 * hidden and, if they carry a box, touch nothing until a script scales them up.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes in code with the scripts from src/, in place of Unity's scene files, and
/// registers them under the names the scripts load. Placeholder sprites and clips carry the
/// field's name. The camera sees about 11 by 20 units around the origin.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each Launch calls this again: it makes four new prefabs and rebinds both names, and the
    /// lambdas capture those prefabs for every load that follows.
    /// </summary>
    public static void Register()
    {
        // Prefabs are made once, outside any scene, as assets are.
        var bottle = Prefab("bottle", "pickup");
        bottle.AddComponent<testrotationforbottle>();
        var beer = Prefab("beer", "pickup");
        // The two hazards are tagged zob, unlike the pickup-tagged bottle and beer.
        var hazard = Prefab("hazard", "zob");
        hazard.AddComponent<testrotationforbottle>();
        var hazard2 = Prefab("hazard2", "zob");
        hazard2.AddComponent<testrotationforbottle>();
        SceneManager.scenes["startscene"] = () => StartScene(bottle);
        SceneManager.scenes["beerstripPlay"] = () => PlayScene(beer, hazard, hazard2);
    }

    static void StartScene(GameObject bottle)
    {
        MainCamera();

        var audio = Make("AudioManager").AddComponent<AudioManager>();
        audio.first = new AudioClip { name = "first" };
        audio.second = new AudioClip { name = "second" };
        audio.isOn = Art("isOn");
        audio.isOf = Art("isOf");
        audio.mIsOn = Art("mIsOn");
        audio.mIsOf = Art("mIsOf");
        audio.myBtn = Picture("myBtn", "isOn").gameObject;
        audio.myMusic = Picture("myMusic", "mIsOn").gameObject;
        // The source sits on the kept AudioManager itself, so the music outlives the scene.
        audio.myAudio = audio.gameObject;
        audio.gameObject.AddComponent<AudioSource>();

        var shop = Make("ShopButton").AddComponent<ShopButton>();
        // Scale 0 makes the shop panel start hidden, as it does the rusure panel below.
        shop.onShop = Make("shop", 0f, 0f, 0f);
        shop.player1 = Picture("player1", "Jack").gameObject;
        shop.player2 = Picture("player2", "Rock").gameObject;
        shop.player3 = Picture("player3", "Alien").gameObject;
        shop.player4 = Picture("player4", "Santa").gameObject;
        shop.player5 = Picture("player5", "Sir").gameObject;
        shop.Buy = Art("Buy");
        shop.SelectedChoice = Art("SelectedChoice");
        shop.locked = Art("locked");
        shop.money = Label("money");
        shop.rockPrice = Label("rockPrice");
        shop.santaPrice = Label("santaPrice");
        shop.alienPrice = Label("alienPrice");
        shop.sirPrice = Label("sirPrice");

        var ad = Make("rewardedAd").AddComponent<rewardedAd>();
        ad.rusure = Make("rusure", 0f, 0f, 0f);
        ad.addBtn = Picture("addBtn", "unlocked").gameObject;
        ad.addBtn.AddComponent<Button>();
        ad.locked = Art("locked");
        ad.unlocked = Art("unlocked");
        // The ad script gets the shop's own label, so both write to one money display.
        ad.money = shop.money;

        Make("Playbuttons").AddComponent<Playbuttons>();
        Make("startscenebackbtn").AddComponent<startscenebackbtn>();
        Make("onbackbtn", 0f, 0f, 0f);

        var spawner = Make("spawnerstartscene").AddComponent<spawnerstartscene>();
        // Eighteen slots at y 12, above the view's top at 10: slot 0 at x -5, slot 17 at x 5,
        // 10/17 (about 0.59) apart.
        spawner.Locations = Enumerable.Range(0, 18).Select(i => Make("slot" + i, -5f + i * 10f / 17f, 12f).transform).ToArray();
        spawner.BeerPrefab = new[] { bottle };
        spawner.BeerClone = new GameObject[1];
        // A 30 by 2 box at y -13, below the view's bottom at -10 and wider than the row of slots.
        Box(Make("floor", 0f, -13f), 30f, 2f).gameObject.AddComponent<destroystartscene>();

        Make("coin", -3f, 6f).AddComponent<cash>();
        Make("preview", 0f, 2f).AddComponent<rotationY>();
        Make("spinner", 3f, 6f).AddComponent<Rotator>();
    }

    static void PlayScene(GameObject beer, GameObject hazard, GameObject hazard2)
    {
        // The pause script sits on the camera, so menu taps are sent to Main Camera.
        var back = MainCamera().AddComponent<onbackbtn>();
        var zap = Make("zap");
        // All characters share this one sound object, whose clip name is what "audio: play zap"
        // prints.
        zap.AddComponent<AudioSource>().clip = new AudioClip { name = "zap" };
        // onbackbtn shows the chosen character; spawner finds the first four by name.
        var players = new[] { "afrojack", "skalata", "ayyylmao", "highsanta", "sir" }.Select(name => {
            // At scale 0 each character is hidden, and its 1.5 by 1.5 box is scaled to nothing and
            // touches nothing until a script scales it up.
            var player = Box(Make(name, 0f, 0f, 0f), 1.5f, 1.5f).gameObject;
            player.AddComponent<controller>().zap = zap;
            return player;
        }).ToArray();
        var score = Label("score", "0");

        var spawner = Make("spawner").AddComponent<spawner>();
        // All 23 slots stand at the origin here, unlike the start scene's spread row.
        spawner.Locations = Enumerable.Range(0, 23).Select(i => Make("slot" + i).transform).ToArray();
        spawner.BeerPrefab = beer;
        spawner.BottlePrefab = hazard;
        spawner.BottlePrefab2 = hazard2;
        spawner.countofb = score;

        // This sits at z 19 and its box is 1 deep, so it meets only boxes centred within z 18 to
        // 20, which includes the beers the tests find at z 19.
        var death = Box(Make("Death", 0f, -13f, 1f, 19f), 30f, 2f).gameObject.AddComponent<Death>();
        // Each chained assignment hands the same character to both scripts.
        back.player1 = death.player1 = players[0];
        back.player2 = death.player2 = players[1];
        back.player3 = death.player3 = players[2];
        back.player4 = death.player4 = players[3];
        back.player5 = death.player5 = players[4];
        back.score = score;
        death.baby = Art("baby");
        death.myMoney = Label("myMoney");
        Picture("life1", "heart");
        Picture("life2", "heart");
        Picture("life3", "heart");
        Make("dead", 0f, 0f, 0f);
        Make("onbackbtn", 0f, 0f, 0f);
    }

    static GameObject MainCamera()
    {
        var camera = Make("Main Camera");
        camera.tag = "MainCamera";
        // Size 10 is half the view's height, and the MainCamera tag lets Camera.main find this
        // object.
        camera.AddComponent<Camera>().orthographicSize = 10f;
        return camera;
    }

    static GameObject Prefab(string name, string tag)
    {
        // Made while Engine.building is off, the prefab joins no scene, so it gets no Update and
        // Find skips it; each clone copies its 0.5 by 1.2 box and falling script.
        var prefab = Box(new GameObject(name) { tag = tag }, 0.5f, 1.2f).gameObject;
        prefab.AddComponent<falling>();
        return prefab;
    }

    /// <summary>
    /// Scale comes before z and applies to all three axes: Make("Death", 0f, -13f, 1f, 19f) gives
    /// position (0, -13, 19) at scale 1.
    /// </summary>
    static GameObject Make(string name, float x = 0f, float y = 0f, float scale = 1f, float z = 0f)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        made.transform.localScale = new Vector3(scale, scale, scale);
        return made;
    }

    static Collider Box(GameObject owner, float width, float height)
    {
        // The size is set before scaling; the stub multiplies it by localScale every frame, so the
        // box follows later changes of scale.
        var box = owner.AddComponent<Collider>();
        box.size = new Vector3(width, height, 1f);
        return box;
    }

    static Image Picture(string name, string sprite)
    {
        var image = Make(name).AddComponent<Image>();
        image.sprite = Art(sprite);
        return image;
    }

    static Text Label(string name, string text = "")
    {
        var label = Make(name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Each call makes a new Sprite, so two calls with the same name give distinct objects; the
    /// tests compare sprites by name.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };
}
