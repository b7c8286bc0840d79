using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static state shared across scripts; it is not reset by any shown code, so it persists for the
/// whole session.
/// </summary>
public class SharedValues_script : MonoBehaviour
{
   /// <summary>
   /// Switches the terminal between command mode and door-answer mode.
   /// </summary>
   public static  bool nearDoor = false;
   public static int doorNum = 0;
   /// <summary>
   /// Set by the terminal on a correct answer and consumed by the touching door, which clears it.
   /// </summary>
   public static bool solvedDoor = false;

    /// <summary>
    /// Every collected message in pickup order; lastMsg mirrors the newest entry.
    /// </summary>
    public static List<string> voiceMsgs = new List<string>();
    public static string lastMsg = "";

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
