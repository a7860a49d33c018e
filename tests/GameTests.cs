/*
 * Runs Host frame by frame and checks the scripts through the shared static scene state. Play
 * resets the world, sends a zero tilt and then "begin", which presses the menu button, feeds the
 * given lines and returns the car's AudioSource volume. Every test calls SetUp first, because all
 * state is static and would otherwise carry over from the previous test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static Transform Car => GameObject.FindWithTag("Player").transform;
    static Transform Camera => GameObject.FindWithTag("MainCamera").transform;

    static float Play(string adResult, params string[] lines)
    {
        Host.SetUp(adResult);
        foreach (string line in new[] { "0 0", "begin" }.Concat(lines))
        {
            Host.Frame(line);
        }
        return Car.GetComponent<AudioSource>().volume;
    }

    [Fact]
    public void StartUpShowsMenuOverTrackWithCameraTurning()
    {
        Host.SetUp("Finished");
        Host.Frame("");
        Host.Frame("");
        Assert.Equal(new[] { "sceneRaceTrackLake", "sceneMenu" }, SceneManager.loaded);
        Assert.Equal(-0.04f, Camera.eulerAngles.y, 5);
    }

    [Theory]
    [InlineData("Finished", 1f)]
    [InlineData("Failed", 1f)]
    [InlineData("Skipped", 1f)]
    [InlineData("none", 0f)]
    public void PlaySwapsScenesAndEveryAdOutcomeLetsTheCarDrive(string adResult, float carX)
    {
        float volume = Play(adResult, "0 1");
        Assert.Equal(new[] { "sceneRaceTrackLake", "sceneCarboard" }, SceneManager.loaded);
        Assert.Equal(carX, Car.position.x);
        Assert.True(GameObject.FindWithTag("Background").GetComponent<AudioSource>().isPlaying);
        Assert.True(volume > 0 && Car.position.z > 0);
    }

    [Fact]
    public void TiltTurnsTheCarAndTheCameraFollowsBehind()
    {
        Assert.Equal((0.3f + 1.0f) * 0.02f * 0.1f, Play("Finished", "0.5 0.7"), 5);
        Assert.Equal(0.5f, Car.eulerAngles.y, 4);
        Assert.Equal(Car.eulerAngles.y, Camera.eulerAngles.y, 4);
        // Positions are compared as formatted strings, so they need to match only to the four
        // decimals that Vector3.ToString prints.
        Assert.Equal((Car.position - Car.forward * 5.0f + new Vector3(0, 1.5f, 0)).ToString(), Camera.position.ToString());
    }

    [Theory]
    [InlineData("0 -1", 0f)]
    [InlineData("0 1", 1f)]
    public void SpeedIsHeldBetweenZeroAndTen(string tilt, float volume)
    {
        // Five hundred frames at full tilt in one direction must leave the volume at its bound,
        // which is 0 for "0 -1" and 1 for "0 1".
        Assert.Equal(volume, Play("Finished", Enumerable.Repeat(tilt, 500).ToArray()), 4);
    }

    [Fact]
    public void EscapeQuits()
    {
        Play("Finished", "escape");
        Assert.True(Application.quitRequested);
    }
}
