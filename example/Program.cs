// Does the Unity engine's part for the game's scripts: builds the objects the scene would hold,
// sends the engine's messages and takes the player's input, a line at a time, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// Wires a terminal, a player, a particle emitter and a hidden end panel, and sends every scene
// object Awake and then Start. It then runs one step for each line of standard input until input
// ends. Lines starting with @door, @leave, @wave, @end or @move act out the player's touches and
// movement, and any other line is typed into the terminal. Each step sends FixedUpdate, then a
// stay message to any current door, and prints the terminal's body text between marker lines.
GameObject terminal = new GameObject();
enterCMD_script cmd = terminal.AddComponent<enterCMD_script>();
// Play on this source writes the clip's name in brackets, which is how the output shows the beeps.
terminal.AddComponent<AudioSource>();
cmd.beep = new AudioClip { name = "beep" };
cmd.fuzzyBeep = new AudioClip { name = "fuzzyBeep" };
cmd.bodyText = new GameObject();
Text screen = cmd.bodyText.AddComponent<Text>();
cmd.newCMD = new GameObject();
cmd.inputField = new GameObject().AddComponent<InputField>();
// The text component must be set before any text is assigned, since the field's setter writes
// through it.
cmd.inputField.textComponent = cmd.newCMD.AddComponent<Text>();

GameObject player = new GameObject();
GameObject emitter = new GameObject();
emitter.AddComponent<ParticleSystem_script>().player = player;
GameObject panel = new GameObject();
panel.SetActive(false);

List<GameObject> scene = new List<GameObject> { terminal, player, emitter };
// All objects get Awake before any gets Start; objects made later by commands get neither.
foreach (string message in new[] { "Awake", "Start" })
    foreach (GameObject item in scene)
        item.SendMessage(message);

GameObject door = null;
string line;
while ((line = Console.ReadLine()) != null)
{
    // At most three parts, so a door's puzzle keeps its spaces: "@door 1 What opens me?" gives
    // @door, 1 and What opens me?.
    string[] words = line.Split(' ', 3);
    string rest = line.Contains(' ') ? line.Substring(line.IndexOf(' ') + 1) : "";
    switch (words[0])
    {
        case "@door":
            door = new GameObject();
            Door_script doorScript = door.AddComponent<Door_script>();
            doorScript.doorNum = int.Parse(words[1]);
            doorScript.puzzle = words.Length > 2 ? words[2] : "";
            scene.Add(door);
            door.SendMessage("OnCollisionEnter2D", new Collision2D());
            break;
        case "@leave":
            door?.SendMessage("OnCollisionExit2D", new Collision2D());
            door = null;
            break;
        case "@wave":
            GameObject wave = new GameObject();
            wave.AddComponent<VoiceWave_script>().msg = rest;
            wave.SendMessage("OnTriggerEnter2D", new Collider2D());
            break;
        case "@end":
            GameObject end = new GameObject();
            end.AddComponent<ENDVoiceWave_script>().panel = panel;
            end.SendMessage("OnTriggerEnter2D", new Collider2D());
            break;
        case "@move":
            // The Vector2 becomes a Vector3 with z 0; invariant culture makes "2.5" parse the same
            // under any locale.
            player.transform.position = new Vector2(
                float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
            break;
        default:
            // Typing shows in the field; the field's end-edit event calls endInput.
            cmd.inputField.text = line;
            cmd.endInput();
            break;
    }

    // One physics step.
    foreach (GameObject item in scene)
        item.SendMessage("FixedUpdate");
    // Taken before the stay message, through the engine-style bool that is false for null or
    // destroyed, so the note below appears only when that message destroyed a live door.
    bool doorWasThere = door;
    door?.SendMessage("OnCollisionStay2D", new Collision2D());

    Console.WriteLine("--- terminal ---");
    Console.Write(screen.text);
    Console.WriteLine();
    Console.WriteLine("----------------");
    if (doorWasThere && !door)
        Console.WriteLine("(the door is gone)");
    if (words[0] == "@end" && panel.activeSelf)
        Console.WriteLine("(the end panel is shown)");
    if (words[0] == "@move")
        Console.WriteLine("(player at " + player.transform.position.x + ", " + player.transform.position.y
            + "; emitter at " + emitter.transform.position.x + ", " + emitter.transform.position.y + ")");
}
