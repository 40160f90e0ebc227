// Does the Unity host's part and no more: builds the scene, then runs one frame for each line typed,
// a lower-case line a key, any other line a button ("ActiveScreen 2", "Action_Character3").
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

var all = new List<GameObject>();
GameObject Make(string name, bool active)
{
    var made = new GameObject(name);
    made.SetActive(active);
    all.Add(made);
    return made;
}
// Names run from 1 (Frame1, Frame2, Frame3) and only the first one starts active, so a group shows
// its first member until a script switches it.
GameObject[] MakeMany(string name, int count) => Enumerable.Range(1, count).Select(i => Make(name + i, i == 1)).ToArray();
// Gives the name of the first active object, or "none"; when several are active, the later ones
// are not reported.
string Shown(GameObject[] objects) => objects.FirstOrDefault(o => o.activeSelf)?.name ?? "none";

var camera = Make("Main Camera", true);
camera.AddComponent<CreatureBiomeCamera>();
var game = Make("GameManager", true);
var gameManager = game.AddComponent<GameManager>();
Make("AdController", true).AddComponent<AdController>();
// Only the title screen starts visible; ActiveScreen 2 shows the second entry of this array.
var screens = new[] { Make("TitleScreen", true), Make("CharacterSelectionScreen", false), Make("PlayAreScreen", false) };
var previews = MakeMany("Character", 10);
var frames = new GameObject[10][];
var characters = Enumerable.Range(1, 10).Select(i =>
{
    var character = Make("CharacterObject" + i, true);
    // The frames are kept per character so the report line can show the playing character's frame.
    // The script type is looked up by name in GameManager's assembly and its Frames field is set
    // through dynamic. The character is active, so Awake runs at once and fills that type's
    // Instance.
    frames[i - 1] = MakeMany("Frame", 3);
    ((dynamic)character.AddComponent(typeof(GameManager).Assembly.GetType("FramesAnimation" + i))).Frames = frames[i - 1];
    return character;
}).ToArray();

// This object is made inactive so the controller's Awake and OnEnable wait until SetActive(true)
// below, after its screens and characters are assigned.
var controllerObject = Make("CharacterSelectionController", false);
var controller = controllerObject.AddComponent<CharacterSelectionController>();
controller.TitleScreen = screens[0];
controller.CharacterSelectionScreen = screens[1];
controller.PlayAreScreen = screens[2];
controller.Character = previews;
controller.CharacterObjects = characters;
controllerObject.SetActive(true);
// Start goes to every object, active or not, once before the first frame, because the stub engine
// never calls it itself.
all.ForEach(o => o.SendMessage("Start"));

Time.deltaTime = 0.1f;
string line;
while ((line = Console.ReadLine()) != null)
{
    Input.keysDown.Clear();
    Input.keysHeld.Clear();
    // Any line with no upper-case letter, such as "right" or "d", counts as a key that is both
    // pressed and held for this one frame; the sets were emptied above, so nothing carries over.
    if (line == line.ToLowerInvariant())
    {
        Input.keysDown.Add(line);
        Input.keysHeld.Add(line);
    }
    else
    {
        string[] words = line.Split(' ');
        // Each button goes to both objects; only the one whose component has the method reacts,
        // and the other silently does nothing.
        foreach (var receiver in new[] { controllerObject, game })
        {
            if (words.Length > 1)
            {
                // The second word must be an integer, as in "ActiveScreen 2"; otherwise int.Parse
                // throws and the loop ends.
                receiver.SendMessage(words[0], int.Parse(words[1]));
            }
            else
            {
                receiver.SendMessage(words[0]);
            }
        }
    }
    // The list is built before any Update runs, so an object switched on during this pass waits
    // for the next frame, while one switched off still updates now.
    all.Where(o => o.activeSelf).ToList().ForEach(o => o.SendMessage("Update"));
    // This is -1 when no play character is shown, which the report prints as frame none.
    int play = Array.FindIndex(characters, o => o.activeSelf);
    Console.WriteLine($"x {camera.transform.position.x} turn {camera.transform.eulerAngles.y} screen {Shown(screens)} preview {Shown(previews)} play {Shown(characters)} frame {(play < 0 ? "none" : Shown(frames[play]))} id {controller.CurrentCharacterID} animation {gameManager.isAnimationStart}");
}
