// Plays the engine's part: one scene with each script of src/, one frame per line of standard input.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds one scene of six objects, each carrying the scripts it needs, and advances it one engine
/// frame per call to Frame, which returns a one-line summary of the visible state.
/// </summary>
public class Scene
{
    /// <summary>
    /// These objects are public so that tests can reach their components directly, for example the
    /// car's controller or the menu's style.
    /// </summary>
    public GameObject car = new("Car"), camera = new("Camera"), crate = new("Crate"),
        horse = new("Horse"), spinner = new("Spinner"), menu = new("Menu");
    private readonly CarController1 controller;
    private readonly AudioSource audio;
    private readonly Animation animation;

    public Scene()
    {
        car.AddComponent<Rigidbody>().mass = 1000;
        controller = car.AddComponent<CarController1>();
        controller.maxSteer = 30;
        controller.masscenter = new Vector3(0, -0.5f, 0);
        controller.whellcoll0 = car.AddComponent<WheelCollider>();
        controller.whellcoll1 = car.AddComponent<WheelCollider>();
        controller.whellcoll2 = car.AddComponent<WheelCollider>();
        controller.whellcoll3 = car.AddComponent<WheelCollider>();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<SmoothFollow2D>().target = car.transform;
        crate.AddComponent<ZniszczPrzyZderzeniu>();
        audio = horse.AddComponent<AudioSource>();
        animation = horse.AddComponent<Animation>();
        spinner.AddComponent<obrot>().michal = 5;
        menu.AddComponent<exit>().stylguzika = new GUIStyle();
        // Start is sent only once, after every field above is set, because AddComponent here runs
        // no Awake or Start of its own.
        Send("Start");
    }

    private void Send(string methodName)
    {
        // Destroy only sets the destroyed flag, so without this check a destroyed crate would go
        // on receiving messages.
        foreach (var gameObject in new[] { car, camera, crate, horse, spinner, menu })
            if (!gameObject.destroyed)
                gameObject.SendMessage(methodName);
    }

    public string Frame(string line)
    {
        // Input.Frame must run first, because GetKeyDown compares this line's words with the
        // previous line's.
        Input.Frame(line);
        // A word such as "car=4,2" moves the car to x 4 and y 2, with z always 0.
        var place = Input.Point("car");
        if (place != null)
            car.transform.position = new Vector3(place.Value.x, place.Value.y, 0);
        // With timeScale at 0, while paused, no collisions or FixedUpdate run, but Update and
        // OnGUI still do, so the menu can still resume the game.
        if (Time.timeScale > 0)
        {
            // "hit=Horse" passes the scene's own horse so that its components can be found; any
            // other name, for example "hit=Terrain", passes a new object named "Terrain".
            foreach (var word in Input.words)
                if (word.StartsWith("hit=") && !crate.destroyed)
                    crate.SendMessage("OnCollisionEnter",
                        new Collision { gameObject = word == "hit=Horse" ? horse : new(word[4..]) });
            Send("FixedUpdate");
        }
        Send("Update");
        // Cleared before OnGUI so that the summary lists only the buttons drawn in this frame.
        GUI.shown.Clear();
        Send("OnGUI");
        // A destroyed crate shows scale 0. TrimEnd drops the space left when no button was drawn
        // and Quit was not called, so "time 1 " becomes "time 1".
        return string.Format(CultureInfo.InvariantCulture,
            "steer {0} motor {1} brake {2} | camera {3:0.00},{4:0.00} | crate {5:0.000} | fog {6:0.000},{7:0.000} {8:0.0000}"
            + " gravity {9} | horse {10} {11} | spinner {12} | time {13} {14}{15}",
            controller.whellcoll0.steerAngle, controller.whellcoll2.motorTorque, controller.whellcoll0.brakeTorque,
            camera.transform.position.x, camera.transform.position.y, crate.destroyed ? 0 : crate.transform.localScale.x,
            RenderSettings.fogColor.g, RenderSettings.fogColor.b, RenderSettings.fogDensity, Physics.gravity.y,
            audio.isPlaying ? "neighs" : "quiet", animation["PoseLib"].speed, spinner.transform.eulerAngles.z,
            Time.timeScale, string.Join(" ", GUI.shown), Application.quitCalled ? " quit" : "").TrimEnd();
    }

    public static void Main()
    {
        var scene = new Scene();
        string line;
        // Reading stops at the end of input or as soon as a script has called Application.Quit.
        while (!Application.quitCalled && (line = Console.ReadLine()) != null)
            Console.WriteLine(scene.Frame(line));
    }
}
