using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh launch on empty PlayerPrefs, played through the start's own commands.
/// </summary>
public abstract class Play
{
    readonly StringWriter log = new StringWriter();

    protected Play()
    {
        Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        Engine.kept.Clear();
        Time.timeScale = 1f;
        Input.acceleration = Vector3.zero;
        Advertisement.result = ShowResult.Finished;
        typeof(AudioManager).GetField("AudioBegin", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        typeof(AudioManager).GetField("audioSource", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    protected string Printed => log.ToString();

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Program.Do(command);
    }

    protected static void Launch(params string[] commands)
    {
        Program.Launch();
        Do(commands);
    }

    protected static Transform At(string name) => GameObject.Find(name).transform;

    protected static string Sprite(string name) => GameObject.Find(name).GetComponent<Image>().sprite.name;

    protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    protected static float Scale(string name) => At(name).localScale.x;

    /// <summary>
    /// Tilts the default character under the oldest falling beer, as a player would, until the
    /// score shows a catch.
    /// </summary>
    protected static void CatchABeer()
    {
        var player = At("afrojack");
        for (int frame = 0; frame < 600 && Text("score") == "0"; frame++) {
            var beer = GameObject.Find("beer(Clone)");
            float gap = beer == null ? 0f : player.position.x - beer.transform.position.x;
            Input.acceleration = new Vector3(Mathf.Clamp(gap / (Program.Frame * 50f), -1f, 1f), 0f, 0f);
            Engine.Step(Program.Frame);
        }
    }

    /// <summary>
    /// Drops a clone of one of the play scene's prefabs where the named object stands.
    /// </summary>
    protected static GameObject Drop(Func<spawner, GameObject> prefab, string onto) =>
        UnityEngine.Object.Instantiate(prefab(GameObject.Find("spawner").GetComponent<spawner>()), At(onto).position, Quaternion.Euler(0f, 0f, 0f));
}
