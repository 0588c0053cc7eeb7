/*
 * Drives a new Scene with lines of text and checks the summary each frame returns, with one test
 * for each script. The constructor first resets the static engine state (time scale, the menu's
 * pause flag and the fog) to its starting values, because statics outlive each test and a pause or
 * fog change would otherwise carry into the next one. Frames repeats one line and returns only the
 * last summary.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    private readonly Scene scene;

    public SceneTests()
    {
        Time.timeScale = 1;
        exit.ispaused = 0;
        RenderSettings.fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
        RenderSettings.fogDensity = 0.01f;
        scene = new Scene();
    }

    private string Frames(string line, int count)
    {
        // Runs count − 1 frames and returns the result of the last one, so a count of 1 runs just
        // one frame.
        for (var i = 1; i < count; i++)
            scene.Frame(line);
        return scene.Frame(line);
    }

    [Fact]
    public void CarDrivesSteersAndBrakes()
    {
        Assert.Equal(-0.5f, scene.car.GetComponent<CarController1>().rigidbody.centerOfMass.y);
        Assert.StartsWith("steer -15 motor 3 brake 0 |", scene.Frame("Vertical=1 Horizontal=-0.5"));
        // Holding space is expected to apply a brake of 100 while steering and motor read 0.
        Assert.StartsWith("steer 0 motor 0 brake 100 |", scene.Frame("Vertical=1 space"));
        Assert.StartsWith("steer 0 motor 3 brake 0 |", scene.Frame("Vertical=1"));
    }

    [Fact]
    public void CameraFollowsTheCar()
    {
        // In a single frame the camera moves only a small step toward the car at 4,2, and it
        // arrives after 200 frames.
        Assert.Contains("camera 0.03,0.02 |", scene.Frame("car=4,2"));
        Assert.Contains("camera 4.00,2.00 |", Frames("", 200));
        Assert.Equal(-10, scene.camera.transform.position.z);
    }

    [Fact]
    public void CrateShrinksOnTheTerrainUntilDestroyed()
    {
        Assert.Contains("crate 1.000 |", scene.Frame("hit=Rock"));
        Assert.Contains("crate 0.995 |", scene.Frame("hit=Terrain"));
        // One terrain hit followed by 320 empty frames is expected to shrink the crate to 0.2, and
        // the next frame reads 0 because the crate is then destroyed.
        Assert.Contains("crate 0.200 |", Frames("", 320));
        Assert.Contains("crate 0.000 |", scene.Frame(""));
    }

    [Fact]
    public void HorseHitReddensTheFogAndLowersGravity()
    {
        Assert.Contains("fog 0.499,0.499 0.0101 gravity -9.81 | horse neighs 0.46 |", scene.Frame("hit=Horse"));
        Assert.Contains("fog 0.010,0.010 0.0590 gravity -9.81 |", Frames("hit=Horse", 489));
        Assert.Contains("fog 0.009,0.009 0.0591 gravity -7 |", scene.Frame("hit=Horse"));
        Assert.Contains("fog 0.000,0.000 0.0600 gravity -7 |", Frames("hit=Horse", 11));
    }

    [Fact]
    public void EscapeMenuPausesResumesAndQuits()
    {
        Assert.Equal(40, scene.menu.GetComponent<exit>().stylguzika.fontSize);
        Assert.EndsWith("time 0 exit resume", scene.Frame("escape"));
        // While paused, the hit words send no collisions, so the crate and the fog stay unchanged.
        Assert.Contains("crate 1.000 | fog 0.500,0.500", scene.Frame("hit=Horse hit=Terrain"));
        Assert.EndsWith("time 0 exit resume", scene.Frame("click=10,10"));
        // A click at 600,350 falls on the resume button and sets time back to 1, while the click
        // at 10,10 missed every button.
        Assert.EndsWith("time 1 exit resume", scene.Frame("click=600,350"));
        Assert.EndsWith("time 1", scene.Frame(""));
        scene.Frame("escape");
        Assert.EndsWith("time 0 exit quit", scene.Frame("click=600,500"));
    }

    [Fact]
    public void SpinnerTurnsEachFrame()
    {
        Assert.Contains("spinner 10 |", Frames("", 2));
    }
}
