/*
 * Runs the in-game text terminal: each typed line is echoed into a body text and then handled as a
 * menu command, or, while the player stands at a door, as that door's answer code. Door_script and
 * VoiceWave_script reach the instance through the static current field. They call DoorPuzzle,
 * DoorPuzzleCancel and AnalysisVoiceWave when the player touches a door, leaves it, or picks up a
 * voice wave. The mode and door number come from the static fields in SharedValues_script. A
 * correct code sets solvedDoor, which Door_script reads to destroy the door. Each response sets a
 * clip and plays it on the cached AudioSource.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class enterCMD_script : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so it is ready before any Start or collision callback calls into it; if a scene
    /// holds more than one instance, the one whose Awake runs last is kept.
    /// </summary>
    public static enterCMD_script current;

    public GameObject bodyText;
    public GameObject newCMD;
    public InputField inputField;
    public AudioClip beep;
    public AudioClip fuzzyBeep;

    /// <summary>
    /// Fetched in Start from this object's components; every method that plays a sound relies on
    /// Start having run first.
    /// </summary>
    AudioSource audioSource;

    void Awake()
    {
        current = this;
    }

    // Use this for initialization
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        // Selecting and activating the field gives it keyboard focus so the player can type
        // without clicking; endInput repeats these two calls after each submitted line to keep
        // typing going.
        inputField.Select();
        inputField.ActivateInputField();
    }

    /// <summary>
    /// Echoes the typed line into the transcript as "&gt;" plus the lowercased text and a newline,
    /// then processes it and restores focus; for example, typing Help appends "&gt;help" and
    /// checkCMD receives "help".
    /// </summary>
    public void endInput()
    {
        this.bodyText.GetComponent<Text>().text += ">";
        // The text is read from the newCMD Text component, not from inputField.text; lowercasing
        // here and at the checkCMD call makes commands and door codes case-insensitive, so SHELTER
        // matches "shelter".
        this.bodyText.GetComponent<Text>().text += newCMD.GetComponent<Text>().text.ToLower();
        this.bodyText.GetComponent<Text>().text += "\n";
        checkCMD(newCMD.GetComponent<Text>().text.ToLower());
        inputField.Select();
        inputField.ActivateInputField();

    }

    /// <summary>
    /// Chooses the response from the shared door flags: away from doors the input is a menu
    /// command, at a door it is compared with a fixed code for that door number; each branch only
    /// sets the clip and the text, and the single Play at the end sounds it.
    /// </summary>
    void checkCMD(string cmd)
    {
        // Clearing the field here empties it for the next line whichever branch runs.
        this.inputField.text = "";
        if (!SharedValues_script.nearDoor)
        {
            // Help, clr, lastmsg and credit replace the whole transcript, so the echoed command
            // line that endInput added disappears; only the default case appends, leaving for
            // example ">foo" followed by "incorrect command".
            switch (cmd)
            {
                case "help":
                    this.audioSource.clip = beep;
                    this.bodyText.GetComponent<Text>().text = "";
                    this.bodyText.GetComponent<Text>().text += "Objective: collect sound waves.";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "Controls: Arrows for Movement";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "Keyboard for Terminal";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "List of commands: help - clr - lastmsg - credit";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    break;
                case "clr":
                    GetComponent<AudioSource>().clip = beep;
                    this.bodyText.GetComponent<Text>().text = "";
                    break;
                // Shows the most recent voice wave message stored by VoiceWave_script; before any
                // pickup it shows whatever lastMsg was initialised to.
                case "lastmsg":
                    this.audioSource.clip = beep;
                    this.bodyText.GetComponent<Text>().text = "";
                    this.bodyText.GetComponent<Text>().text += "Last Msg found was:";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += SharedValues_script.lastMsg;
                    break;
                case "credit":
                    this.audioSource.clip = beep;
                    this.bodyText.GetComponent<Text>().text = "";
                    this.bodyText.GetComponent<Text>().text += "W.R.S. done by Example Studio --- www.studio.example";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "as an entry for Global Game Jam 2017 --- www.globalgamejam.com";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "Programmer: Alex Example --- @alex_example";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "Artiest: Sam Example --- @sam_example";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "\n";

                    this.bodyText.GetComponent<Text>().text += "Special Thanks to:";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "Jordan Gaming Lab (Jam Site) --- www.GamingLab.jo";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    this.bodyText.GetComponent<Text>().text += "Note: some SFX are from soundbible.com";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    break;
                default:
                    this.audioSource.clip = fuzzyBeep;
                    this.bodyText.GetComponent<Text>().text += "incorrect command";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    break;
            }
        }
        else //wee are at a door, do the puzzles
        {
            // Door_script's OnCollisionEnter2D copies doorNum from the touched door, so the code
            // to match is chosen by that door's inspector value.
            switch(SharedValues_script.doorNum)
            {
                case 1:
                    // A match only appends "Welcome" and raises solvedDoor; Door_script's
                    // OnCollisionStay2D destroys the door on a later physics step, while the
                    // player is still touching it.
                    if(cmd == "13/2")
                    {
                        this.audioSource.clip = beep;                       
                        this.bodyText.GetComponent<Text>().text += "\n";
                        this.bodyText.GetComponent<Text>().text += "Welcome";
                        this.bodyText.GetComponent<Text>().text += "\n";
                        SharedValues_script.solvedDoor = true;
                    }
                    else
                    {
                        this.audioSource.clip = fuzzyBeep;
                        // A wrong code wipes the transcript, including the puzzle text that
                        // DoorPuzzle showed; touching the door again shows that text again through
                        // DoorPuzzle.
                        this.bodyText.GetComponent<Text>().text = "";
                        this.bodyText.GetComponent<Text>().text += "incorrect code";
                        this.bodyText.GetComponent<Text>().text += "\n";
                    }
                    break;
                case 2:
                    if (cmd == "13/2")
                    {
                        this.audioSource.clip = beep;
                        this.bodyText.GetComponent<Text>().text += "\n";
                        this.bodyText.GetComponent<Text>().text += "Welcome";
                        this.bodyText.GetComponent<Text>().text += "\n";
                        SharedValues_script.solvedDoor = true;
                    }
                    else
                    {
                        this.audioSource.clip = fuzzyBeep;
                        this.bodyText.GetComponent<Text>().text = "";
                        this.bodyText.GetComponent<Text>().text += "incorrect code";
                        this.bodyText.GetComponent<Text>().text += "\n";
                    }
                    break;
                case 3:
                    if (cmd == "1991")
                    {
                        this.audioSource.clip = beep;
                        this.bodyText.GetComponent<Text>().text += "\n";
                        this.bodyText.GetComponent<Text>().text += "Welcome";
                        this.bodyText.GetComponent<Text>().text += "\n";
                        SharedValues_script.solvedDoor = true;
                    }
                    else
                    {
                        this.audioSource.clip = fuzzyBeep;
                        this.bodyText.GetComponent<Text>().text = "";
                        this.bodyText.GetComponent<Text>().text += "incorrect code";
                        this.bodyText.GetComponent<Text>().text += "\n";
                    }
                    break;
                case 4:
                    if (cmd == "5")
                    {
                        this.audioSource.clip = beep;
                        this.bodyText.GetComponent<Text>().text += "\n";
                        this.bodyText.GetComponent<Text>().text += "Welcome";
                        this.bodyText.GetComponent<Text>().text += "\n";
                        SharedValues_script.solvedDoor = true;
                    }
                    else
                    {
                        this.audioSource.clip = fuzzyBeep;
                        this.bodyText.GetComponent<Text>().text = "";
                        this.bodyText.GetComponent<Text>().text += "incorrect code";
                        this.bodyText.GetComponent<Text>().text += "\n";
                    }
                    break;
                case 5:
                    // Door 5 answers with "BYE" instead of "Welcome" but otherwise takes the same
                    // steps.
                    if (cmd == "shelter")
                    {
                        this.audioSource.clip = beep;
                        this.bodyText.GetComponent<Text>().text += "\n";
                        this.bodyText.GetComponent<Text>().text += "BYE";
                        this.bodyText.GetComponent<Text>().text += "\n";
                        SharedValues_script.solvedDoor = true;
                    }
                    else
                    {
                        this.audioSource.clip = fuzzyBeep;
                        this.bodyText.GetComponent<Text>().text = "";
                        this.bodyText.GetComponent<Text>().text += "incorrect code";
                        this.bodyText.GetComponent<Text>().text += "\n";
                    }
                    break;
                // Reached when doorNum is outside 1 to 5 while nearDoor is true, for example with
                // a door whose doorNum was left at 0 in the inspector.
                default:
                    this.audioSource.clip = fuzzyBeep;
                    this.bodyText.GetComponent<Text>().text = "";
                    this.bodyText.GetComponent<Text>().text += "incorrect door";
                    this.bodyText.GetComponent<Text>().text += "\n";
                    break;
            }          
        }

        // One Play covers all branches, using the clip chosen above: beep for accepted input and
        // fuzzyBeep for rejected input.
        this.audioSource.Play();

        // Writes the rendered height of the transcript to the console after each command; it does
        // not change game state.
        print(this.bodyText.GetComponent<Text>().preferredHeight);
    }
    /// <summary>
    /// Called by Door_script on collision enter after it sets nearDoor and doorNum, so the next
    /// submitted line is checked as that door's code; replaces the transcript with the puzzle text
    /// plus a newline.
    /// </summary>
    public void DoorPuzzle(string puzzle)
    {
        this.audioSource.clip = beep;
        this.bodyText.GetComponent<Text>().text = "";
        this.bodyText.GetComponent<Text>().text += puzzle;
        this.bodyText.GetComponent<Text>().text += "\n";

        this.audioSource.Play();
    }

    /// <summary>
    /// Called by Door_script on collision exit after it resets the door flags; blanks the
    /// transcript to a single newline so the puzzle no longer shows, then beeps.
    /// </summary>
    public void DoorPuzzleCancel()
    {
        this.audioSource.clip = beep;
        this.bodyText.GetComponent<Text>().text = "";
        this.bodyText.GetComponent<Text>().text += "\n";
        this.audioSource.Play();
    }

    /// <summary>
    /// Called by VoiceWave_script on pickup, before it stores msg in the shared list and in
    /// lastMsg; replaces the transcript with a fixed header followed by the message and two
    /// newlines.
    /// </summary>
    public void AnalysisVoiceWave(string msg)
    {
        this.audioSource.clip = beep;

        this.bodyText.GetComponent<Text>().text = "";
        this.bodyText.GetComponent<Text>().text += "...Recieving Voice Wave...";
        this.bodyText.GetComponent<Text>().text += "\n";
        this.bodyText.GetComponent<Text>().text += "...Analysis Voice Wave...";
        this.bodyText.GetComponent<Text>().text += "\n";
        this.bodyText.GetComponent<Text>().text += "\n";
        this.bodyText.GetComponent<Text>().text += "Voice Wave Translation:";
        this.bodyText.GetComponent<Text>().text += "\n";
        this.bodyText.GetComponent<Text>().text += "\n";
        this.bodyText.GetComponent<Text>().text += msg;
        this.bodyText.GetComponent<Text>().text += "\n";
        this.bodyText.GetComponent<Text>().text += "\n";

        this.audioSource.Play();

    }
}
