/*
 * Base class for the xUnit tests, which drive the game through Host with text commands and read
 * back what it shows. The constructor clears stored prefs, puts new instances into the four
 * manager singletons and resets Time.timeScale, so no test sees another's coins, cars or pause.
 * Test parallelization is turned off because those singletons, Time and the console writer are
 * process-wide statics that every test shares.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test a new player, fresh managers and running time; the test starts the garage
/// with Host.Start once it has set the stored state it needs.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PreviewLabs.PlayerPrefs.DeleteAll();
        PlayerManager.Instance = new PlayerManager();
        CarManager.Instance = new CarManager();
        MapManager.Instance = new MapManager();
        SetManager.Instance = new SetManager();
        Time.timeScale = 1;
    }

    protected static Player Player
    {
        get { return PlayerManager.Instance.player; }
    }

    protected static void Click(params string[] commands)
    {
        foreach (string command in commands)
        {
            // Host.Command gives null when the command ran and a message otherwise (such as
            // "btnNext can't be pressed now"), so a refused click fails the test with that
            // message.
            Assert.Null(Host.Command(command));
        }
    }

    protected static bool Shows(string name)
    {
        return Host.OnScreen(name) != null;
    }

    protected static string Shown(string name)
    {
        // Assumes the object is on screen: if OnScreen gives null this throws, so check absence
        // with Shows instead.
        return Host.OnScreen(name).GetComponent<Text>().text;
    }

    protected static bool Pressable(string name)
    {
        return Host.OnScreen(name).GetComponent<Button>().interactable;
    }

    /// <summary>
    /// What the stand-ins log while the commands run.
    /// </summary>
    protected static string Logged(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Click(commands);
        }
        finally
        {
            // Restored in finally so a failing click does not leave later tests writing into this
            // test's log.
            Console.SetOut(console);
        }
        return log.ToString();
    }

    protected static void EnterRace(string scene)
    {
        Host.Start();
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
        MonoBehaviour.Step(Host.Frame);
    }

    protected static void SetSignTime(DateTime time)
    {
        Player.Year = time.Year;
        Player.Month = time.Month;
        Player.Day = time.Day;
        Player.Hour = time.Hour;
        Player.Minute = time.Minute;
        Player.Second = time.Second;
    }

    protected static int Seconds(string clock)
    {
        string[] parts = clock.Split(':');
        // Expects exactly three colon-separated parts; "23:59:55" gives 23*3600 + 59*60 + 55 =
        // 86395.
        return int.Parse(parts[0]) * 3600 + int.Parse(parts[1]) * 60 + int.Parse(parts[2]);
    }
}
