using UnityEngine;

/// <summary>
/// Door blocking the player; touching it shows its riddle on the terminal and a solved riddle
/// removes it while the player is still in contact.
/// </summary>
public class Door_script : MonoBehaviour
{

    public int doorNum;


    public string puzzle = "";


	// Use this for initialization
	void Start ()
    {
		
	}
	
	void FixedUpdate ()
    {
		
	}

    void OnCollisionEnter2D(Collision2D coll)
    {     
        // Set before DoorPuzzle so later terminal input is routed to this door's answer check
        // instead of the normal commands.
        SharedValues_script.nearDoor = true;
        SharedValues_script.doorNum = this.doorNum;
        enterCMD_script.current.DoorPuzzle(puzzle);
    }
    /// <summary>
    /// Runs every physics step while touching, so the door disappears on the first step after the
    /// terminal sets solvedDoor.
    /// </summary>
    void OnCollisionStay2D(Collision2D coll)
    {
        if (SharedValues_script.solvedDoor && SharedValues_script.nearDoor)
        {
            // Clear all door state before destroying, because OnCollisionExit2D may not run for a
            // destroyed object: the flag would open the next door touched, and the terminal would
            // stay in answer mode.
            SharedValues_script.solvedDoor = false;
            SharedValues_script.nearDoor = false;
            SharedValues_script.doorNum = 0;
            Destroy(this.gameObject);
        }
    }

    void OnCollisionExit2D(Collision2D coll)
    {       
        // Leaving clears all door state so terminal input goes back to ordinary commands; doorNum
        // 0 matches no door answer.
        SharedValues_script.solvedDoor = false;
        SharedValues_script.nearDoor = false;
        SharedValues_script.doorNum = 0;
        enterCMD_script.current.DoorPuzzleCancel();
    }
}
