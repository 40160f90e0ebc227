/*
 * Runs the game scripts through the stub engine under xUnit, with a fresh scene for every test.
 * The constructor clears the four static instances and the shared Input sets, because the shown
 * Awake methods keep an earlier instance and keys would otherwise leak from one test into the
 * next. It also sends console output to a StringWriter so that ad and log lines can be asserted.
 * Parallel runs are switched off because those statics and the console are shared. The camera
 * tests build their own camera, and the rest act on the controller built here.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//builds the scene as the example does, with FramesAnimation3 on the third play character only
public class GameTests
{
    readonly StringWriter output = new StringWriter();
    readonly GameObject game = new GameObject("GameManager");
    readonly GameObject[] screens = Objects("Screen", 3), previews = Objects("Character", 10), characters = Objects("CharacterObject", 10), frames = Objects("Frame", 3);
    readonly CharacterSelectionController controller;

    public GameTests()
    {
        CharacterSelectionController.Instance = null;
        GameManager.Instance = null;
        AdController.instance = null;
        FramesAnimation3.Instance = null;
        Input.keysDown.Clear();
        Input.keysHeld.Clear();
        Console.SetOut(output);
        game.AddComponent<GameManager>();
        new GameObject("AdController").AddComponent<AdController>();
        // Only the third character gets an animation; that character is active, so Awake runs here
        // and fills FramesAnimation3.Instance.
        characters[2].AddComponent<FramesAnimation3>().Frames = frames;
        var controllerObject = new GameObject("CharacterSelectionController");
        // The object is switched off before the controller is added, so the controller's Awake and
        // OnEnable run at SetActive(true), after all of its fields are set.
        controllerObject.SetActive(false);
        controller = controllerObject.AddComponent<CharacterSelectionController>();
        controller.TitleScreen = screens[0];
        controller.CharacterSelectionScreen = screens[1];
        controller.PlayAreScreen = screens[2];
        controller.Character = previews;
        controller.CharacterObjects = characters;
        controllerObject.SetActive(true);
    }

    /// <summary>
    /// Unlike the example's MakeMany, every object here starts active, so the code under test must
    /// narrow each checked group down to one shown object.
    /// </summary>
    static GameObject[] Objects(string name, int count) => Enumerable.Range(1, count).Select(i => new GameObject(name + i)).ToArray();

    /// <summary>
    /// Gives the index of the one active object; Assert.Single fails the test when none or several
    /// are active.
    /// </summary>
    static int Shown(GameObject[] objects) => Assert.Single(Enumerable.Range(0, objects.Length), i => objects[i].activeSelf);

    [Fact]
    public void CameraStepsBetweenSevenViewsAndWraps()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<CreatureBiomeCamera>();
        Input.keysDown.Add("right");
        // Each Update with "right" still in keysDown counts as a new press: x goes -35, -70 and
        // -105, then wraps to 105, so the views are the seven multiples of 35 from -105 to 105.
        foreach (var x in new[] { -35, -70, -105, 105 })
        {
            camera.SendMessage("Update");
            Assert.Equal(x, camera.transform.position.x);
        }
        Input.keysDown.Clear();
        Input.keysDown.Add("left");
        // From 105, a single "left" press wraps the other way, back to -105.
        camera.SendMessage("Update");
        Assert.Equal(-105, camera.transform.position.x);
    }

    [Fact]
    public void CameraTurnsByDeltaTime()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<CreatureBiomeCamera>();
        // deltaTime is static and the constructor does not reset it, so every test that depends on
        // it sets it itself.
        Time.deltaTime = 0.5f;
        // A held d turns by -50 in a 0.5 s frame, which is 100 degrees per second; two held-a
        // frames then add 50 each, so -50 + 100 = 50, with no wrap in the stub.
        Input.keysHeld.Add("d");
        camera.SendMessage("Update");
        Assert.Equal(-50, camera.transform.eulerAngles.y, 3);
        Input.keysHeld.Clear();
        Input.keysHeld.Add("a");
        camera.SendMessage("Update");
        camera.SendMessage("Update");
        Assert.Equal(50, camera.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void ActiveScreenShowsOnlyThatScreen()
    {
        // Screen ids count from 1: id 2 shows index 1, the character selection screen.
        controller.ActiveScreen(2);
        Assert.Equal(1, Shown(screens));
    }

    [Fact]
    public void BrowsingWrapsBothWays()
    {
        // From the starting character, Previous wraps down to 10, shown as preview index 9. Two
        // Next presses then wrap to 1 and reach 2, which is index 1, and the id is logged as "c id
        // : 2".
        controller.Action_PreviousButton();
        Assert.Equal(10, controller.CurrentCharacterID);
        Assert.Equal(9, Shown(previews));
        controller.Action_NextButton();
        controller.Action_NextButton();
        Assert.Equal(2, controller.CurrentCharacterID);
        Assert.Equal(1, Shown(previews));
        Assert.Contains("c id : 2", output.ToString());
    }

    [Fact]
    public void ChoosingACharacterStopsItsAnimation()
    {
        controller.Action_Character3();
        game.SendMessage("Action_PlayButton");
        Time.deltaTime = 0.1f;
        // With FrameTime left at 0.1, this one Update moves the loop to frame 1, so choosing
        // character 3 again must set it back to frame 0 and clear the play flag.
        characters[2].SendMessage("Update");
        controller.Action_Character3();
        Assert.Equal(2, Shown(screens));
        Assert.Equal(2, Shown(characters));
        Assert.Equal(0, Shown(frames));
        Assert.False(GameManager.Instance.isAnimationStart);
    }

    [Fact]
    public void PlayButtonRunsTheFramesInALoop()
    {
        controller.Action_Character3();
        game.SendMessage("Action_PlayButton");
        // With steps of 0.1 against a FrameTime of 0.2, the timer reaches 0.2 on every second
        // Update. This gives frames 0, 1, 1, 2 and 2, then 0 as the loop wraps after the last of
        // the three frames.
        FramesAnimation3.Instance.FrameTime = 0.2f;
        Time.deltaTime = 0.1f;
        foreach (var frame in new[] { 0, 1, 1, 2, 2, 0 })
        {
            characters[2].SendMessage("Update");
            Assert.Equal(frame, Shown(frames));
        }
    }

    [Fact]
    public void OpeningTheControllerHidesThePlayCharacters()
    {
        // Activating the controller leaves all ten play characters hidden, the animated third one
        // included.
        Assert.All(characters, c => Assert.False(c.activeSelf));
    }

    [Fact]
    public void StartShowsTheBanner()
    {
        // Start is sent by hand because the stub engine never calls it; the console must then hold
        // exactly the banner line and nothing else.
        AdController.instance.gameObject.SendMessage("Start");
        Assert.Equal("banner shown: ca-app-pub-0000000000000000/0000000000", output.ToString().Trim());
    }

    [Fact]
    public void MainMenuShowsTheLoadedInterstitial()
    {
        AdController.instance.gameObject.SendMessage("Start");
        controller.ActiveScreen(2);
        // Two presses from the character screen lead to the title screen and two interstitials,
        // unlike two direct ShowInterstitial calls, which give only one.
        controller.Action_MainMenuButton();
        controller.Action_MainMenuButton();
        Assert.Equal(0, Shown(screens));
        Assert.Equal(2, output.ToString().Split("interstitial shown: ca-app-pub-0000000000000000/1111111111").Length - 1);
    }

    //error paths
    [Fact]
    public void OtherScreenIdHidesAllScreens()
    {
        // An id past the last screen leaves all three screens hidden instead of failing.
        controller.ActiveScreen(4);
        Assert.All(screens, s => Assert.False(s.activeSelf));
    }

    [Fact]
    public void CharacterWithoutAnimationKeepsTheFlag()
    {
        GameManager.Instance.isAnimationStart = true;
        // Character 5 has no FramesAnimation5 in this scene, and the play flag set above must stay
        // true.
        controller.Action_Character5();
        Assert.True(GameManager.Instance.isAnimationStart);
    }

    [Fact]
    public void ShownInterstitialIsNotShownAgain()
    {
        AdController.instance.gameObject.SendMessage("Start");
        // Only one interstitial line may appear, so the second call must not show again; the
        // stub's Show leaves IsLoaded false.
        AdController.instance.ShowInterstitial();
        AdController.instance.ShowInterstitial();
        Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("interstitial shown"));
    }
}
