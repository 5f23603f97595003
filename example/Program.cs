using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The start: fills the build's scene list, loads the menu and plays the scenes from typed commands, one a
/// line, as the engine fed the player's input frame by frame.
/// </summary>
public static class Program
{
    const string Usage = "usage: click NAME | swipe X1 Y1 X2 Y2 | wait SECONDS | key escape | show | quit";

    public static void Main()
    {
        SceneManager.scenesInBuild.AddRange(Scenes.All);
        SceneManager.LoadScene(0);
        PlayerLoop.RunFrame();
        while (!Application.quitRequested)
        {
            Console.Write("> ");
            string line = Console.ReadLine();
            string[] words = line?.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (line == null || words.Length == 1 && words[0] == "quit")
            {
                break;
            }
            float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
            if (words.Length == 2 && words[0] == "click")
            {
                if (!Click(words[1]))
                {
                    Console.WriteLine("no button " + words[1]);
                }
            }
            else if (words.Length == 5 && words[0] == "swipe" && !numbers.Any(float.IsNaN))
            {
                Swipe(new Vector3(numbers[0], numbers[1], 0f), new Vector3(numbers[2], numbers[3], 0f));
            }
            else if (words.Length == 2 && words[0] == "wait" && !float.IsNaN(numbers[0]))
            {
                PlayerLoop.Run(numbers[0]);
            }
            else if (words.Length == 2 && words[0] == "key" && words[1] == "escape")
            {
                Input.Set(Input.mousePosition, false, false, KeyCode.Escape);
                PlayerLoop.RunFrame();
            }
            else if (words.Length == 1 && words[0] == "show")
            {
                Show();
            }
            else
            {
                Console.WriteLine(Usage);
            }
        }
    }

    /// <summary>Invokes the Button on the active object of that name, then runs one frame; false where there is none.</summary>
    public static bool Click(string name)
    {
        Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == name);
        if (button == null)
        {
            return false;
        }
        button.onClick.Invoke();
        PlayerLoop.RunFrame();
        return true;
    }

    /// <summary>In screen pixels: button 0 goes down at from, the pointer moves to to over six frames, and the button goes up on the frame after.</summary>
    public static void Swipe(Vector3 from, Vector3 to)
    {
        Input.Set(from, true);
        PlayerLoop.RunFrame();
        for (int i = 1; i <= 6; i++)
        {
            Input.Set(from + (to - from) * (i / 6f));
            PlayerLoop.RunFrame();
        }
        Input.Set(to, false, true);
        PlayerLoop.RunFrame();
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().buildIndex);
        GameObject[] active = Object.FindObjectsOfType<GameObject>();
        Console.WriteLine("objects: " + string.Join(", ", active.Where(go => go.transform.parent == null && !go.name.EndsWith("(Clone)")).Select(go => go.name)));
        foreach (Text text in Object.FindObjectsOfType<Text>())
        {
            Console.WriteLine("text " + text.gameObject.name + ": " + text.text);
        }
        foreach (Button button in Object.FindObjectsOfType<Button>())
        {
            Console.WriteLine("button " + button.gameObject.name);
        }
        foreach (GameObject go in active.Where(go => go.tag == "et" || go.tag == "bonus" || go.tag == "dynamite"))
        {
            Vector3 screen = Camera.main.WorldToScreenPoint(go.transform.position);
            Console.WriteLine(go.tag + " " + Math.Round(screen.x) + " " + Math.Round(screen.y));
        }
    }
}
