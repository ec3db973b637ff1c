using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;
using UnityEngine.UI;

/// <summary>
/// Runs the game as the Unity player would, one frame after each typed command, and tells which
/// on-screen texts changed.
/// </summary>
public static class Host
{
    public const float Frame = 0.1f;

    static Dictionary<Text, string> shown;

    /// <summary>
    /// Loads the garage and runs the first frame.
    /// </summary>
    public static void Start()
    {
        shown = new Dictionary<Text, string>();
        SceneManager.sceneLoaded -= Scenes.Build;
        SceneManager.sceneLoaded += Scenes.Build;
        SceneManager.LoadScene("Garage");
        MonoBehaviour.Step(Frame);
    }

    /// <summary>
    /// NAME clicks a button, NAME VALUE sets a dropdown or slider, press NAME and release NAME
    /// press and let go, wait SECONDS lets game time pass. Says why when it can't be done.
    /// </summary>
    public static string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said = null;
        if (words.Length == 0)
        {
            return null;
        }
        if (words[0] == "wait" && words.Length == 2)
        {
            float seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
            for (float t = 0; t < seconds; t += Frame)
            {
                MonoBehaviour.Step(Frame);
            }
            return null;
        }
        bool pointer = (words[0] == "press" || words[0] == "release") && words.Length == 2;
        string name = pointer ? words[1] : words[0];
        GameObject target = OnScreen(name);
        if (target == null)
        {
            said = name + " is not on screen";
        }
        else if (pointer)
        {
            said = Point(target, words[0] == "press");
        }
        else if (words.Length == 2)
        {
            said = Set(target, words[1]);
        }
        else if (target.GetComponent<Button>() == null)
        {
            said = name + " is not a button";
        }
        else if (!target.GetComponent<Button>().interactable)
        {
            said = name + " can't be pressed now";
        }
        else
        {
            target.GetComponent<Button>().onClick.Invoke();
        }
        MonoBehaviour.Step(Frame);
        return said;
    }

    /// <summary>
    /// The top one of the objects of that name that are on screen.
    /// </summary>
    public static GameObject OnScreen(string name)
    {
        return Object.FindObjectsOfType<Transform>().Where(t => t.name == name).Select(t => t.gameObject).LastOrDefault();
    }

    static string Point(GameObject target, bool down)
    {
        PointerEventData data = new PointerEventData { pointerEnter = target };
        for (Transform t = target.transform; t != null; t = t.parent)
        {
            if (down && t.GetComponent<IPointerDownHandler>() != null)
            {
                t.GetComponent<IPointerDownHandler>().OnPointerDown(data);
                return null;
            }
            if (!down && t.GetComponent<IPointerUpHandler>() != null)
            {
                t.GetComponent<IPointerUpHandler>().OnPointerUp(data);
                return null;
            }
        }
        return target.name + " takes no press";
    }

    static string Set(GameObject target, string value)
    {
        if (target.GetComponent<Dropdown>() != null)
        {
            target.GetComponent<Dropdown>().value = int.Parse(value, CultureInfo.InvariantCulture);
        }
        else if (target.GetComponent<Slider>() != null)
        {
            target.GetComponent<Slider>().value = float.Parse(value, CultureInfo.InvariantCulture);
        }
        else
        {
            return target.name + " is not a dropdown or slider";
        }
        return null;
    }

    /// <summary>
    /// Each on-screen text whose content changed since it was last told, as "name: text"; a text
    /// that left the screen is told again when it comes back.
    /// </summary>
    public static List<string> Changes()
    {
        List<string> changes = new List<string>();
        Text[] texts = Object.FindObjectsOfType<Text>();
        foreach (Text text in shown.Keys.Except(texts).ToList())
        {
            shown.Remove(text);
        }
        foreach (Text text in texts)
        {
            string before;
            shown.TryGetValue(text, out before);
            if ((before ?? "") != text.text)
            {
                changes.Add(text.name + ": " + text.text);
            }
            shown[text] = text.text;
        }
        return changes;
    }
}
