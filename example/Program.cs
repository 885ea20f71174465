using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: loads the start scene, then reads commands from standard input, one a
/// line, until Application.Quit or the end of input.
/// </summary>
public static class Program
{
    public const float Frame = 1f / 60f;
    const string Help = "commands: tap OBJECT METHOD | tilt X | back | wait SECONDS | show OBJECT";

    public static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Launch();
        Console.WriteLine(Help);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
            Do(line);
    }

    /// <summary>
    /// Loads the start scene and runs its first frame, as the phone shows it before a tap.
    /// </summary>
    public static void Launch()
    {
        Scenes.Register();
        SceneManager.LoadScene("startscene");
        Engine.Step(Frame);
    }

    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float number = 0f;
        bool numeric = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        switch (words.FirstOrDefault()) {
            case "tap" when words.Length > 2:
                // A button press: the last word is the method, the words before it the object.
                Find(string.Join(" ", words[1..^1]))?.SendMessage(words[^1]);
                Engine.Step(Frame);
                break;
            case "tilt" when numeric:
                Input.acceleration = new Vector3(number, 0f, 0f);
                break;
            case "back":
                Input.pressed = KeyCode.Escape;
                Engine.Step(Frame);
                Input.released = KeyCode.Escape;
                Engine.Step(Frame);
                break;
            case "wait" when numeric:
                for (int frame = 0; frame < Math.Round(number / Frame); frame++)
                    Engine.Step(Frame);
                break;
            case "show" when words.Length > 1:
                Show(Find(string.Join(" ", words[1..])));
                break;
            default:
                Console.WriteLine(Help);
                break;
        }
    }

    static GameObject Find(string name)
    {
        var found = GameObject.Find(name);
        if (found == null)
            Console.WriteLine("no object named " + name);
        return found;
    }

    static void Show(GameObject shown)
    {
        if (shown == null)
            return;
        var image = shown.GetComponent<Image>();
        var text = shown.GetComponent<Text>();
        Console.WriteLine(shown.name + ": position " + shown.transform.position + " rotation " + shown.transform.eulerAngles
            + " scale " + shown.transform.localScale + (image != null ? " sprite " + image.sprite?.name : "")
            + (text != null ? " text " + text.text : ""));
    }
}
