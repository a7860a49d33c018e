// The start: does the engine's part for the scripts in src/ (builds each scene's objects, runs the frames, takes typed input).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public static class Host
{
    /// <summary>
    /// Holds the components that have already received Start, so Send delivers Start to each
    /// component only once.
    /// </summary>
    static HashSet<Component> started = new HashSet<Component>();

    /// <summary>
    /// Clears every shared static list, flag and input value so each call starts a fresh world,
    /// then registers scene builders and creates the one object that exists before any scene loads.
    /// Repeated calls, as in the tests, depend on this reset.
    /// </summary>
    public static void SetUp(string adResult)
    {
        GameObject.all.Clear();
        started.Clear();
        SceneManager.loaded.Clear();
        Input.acceleration = default;
        Application.quitRequested = false;
        // Enum.IsDefined needs an exact, case-sensitive member name. Any other text, such as
        // "none", leaves no ad ready and keeps the previous result.
        Advertisement.ready = Enum.IsDefined(typeof(ShowResult), adResult);
        if (Advertisement.ready)
        {
            Advertisement.result = Enum.Parse<ShowResult>(adResult);
        }

        // A builder runs only when SceneManager.LoadScene is called with its name. Each object
        // records its scene name so that UnloadScene can remove it.
        SceneManager.builders["sceneRaceTrackLake"] = () =>
        {
            var car = new GameObject("Player", "sceneRaceTrackLake");
            car.AddComponent<Rigidbody>();
            car.AddComponent<AudioSource>();
            car.AddComponent<PlayerController>();
            new GameObject("Background", "sceneRaceTrackLake").AddComponent<AudioSource>();
        };
        SceneManager.builders["sceneMenu"] = () =>
        {
            new GameObject("MainCamera", "sceneMenu").AddComponent<MenuCameraMover>();
            new GameObject("AD", "sceneMenu").AddComponent<UnityAdsManager>();
            new GameObject("Untagged", "sceneMenu").AddComponent<Button>();
        };
        SceneManager.builders["sceneCarboard"] = () => new GameObject("MainCamera", "sceneCarboard").AddComponent<CarboardMover>();
        // sceneFirst is built directly and is never added to SceneManager.loaded.
        new GameObject("Untagged", "sceneFirst").AddComponent<FirstSceneLoader>();
    }

    /// <summary>
    /// Turns one typed line into this frame's input, runs the three frame methods on every object
    /// and returns a status line. Two words set the tilt: "0.5 0.7" gives acceleration (0.5, 0,
    /// 0.7). Any other line keeps the previous tilt.
    /// </summary>
    public static string Frame(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2)
        {
            Input.acceleration = new Vector3(float.Parse(words[0]), 0, float.Parse(words[1]));
        }
        // Every line that is not "escape" clears the key, so a press lasts for one frame only.
        Input.keyDown = line == "escape" ? KeyCode.Escape : null;
        if (line == "begin")
        {
            // This does something only while a Button exists, which is when the menu scene is
            // built.
            GameObject.all.Find(o => o.GetComponent<Button>() != null)?.GetComponent<Button>().BeginGame();
        }
        Send("Start");
        Send("FixedUpdate");
        Send("Update");

        // Objects tagged Player, MainCamera and Background must exist here, because the next lines
        // read them without a null check.
        Transform car = GameObject.FindWithTag("Player").transform, camera = GameObject.FindWithTag("MainCamera").transform;
        return $"{string.Join(", ", SceneManager.loaded)} | car {car.position} yaw {car.eulerAngles.y:0.##} volume {car.GetComponent<AudioSource>().volume:0.####}"
            + $" | music {GameObject.FindWithTag("Background").GetComponent<AudioSource>().isPlaying} | camera {camera.position} yaw {camera.eulerAngles.y:0.##}";
    }

    /// <summary>
    /// The loop indexes up to the live count, so objects that a scene load adds during this pass
    /// still receive the same message in this frame.
    /// </summary>
    static void Send(string method)
    {
        for (int i = 0; i < GameObject.all.Count; i++)
        {
            foreach (Component component in GameObject.all[i].components)
            {
                if (method != "Start" || started.Add(component))
                {
                    component.Call(method);
                }
            }
        }
    }

    public static void Main(string[] args)
    {
        // With no argument, an ad is ready and ends as Finished.
        SetUp(args.Length > 0 ? args[0] : "Finished");
        string line;
        // The loop stops after the frame in which a script calls Application.Quit, and that
        // frame's line is still printed.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Frame(line));
        }
    }
}
