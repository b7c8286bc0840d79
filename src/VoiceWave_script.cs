using UnityEngine;

/// <summary>
/// Collectible wave: touching it shows msg on the terminal and records it as the latest message.
/// </summary>
public class VoiceWave_script : MonoBehaviour
{
    public string msg = "";


	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Requires an enterCMD_script to have run Awake, otherwise current is null here.
        enterCMD_script.current.AnalysisVoiceWave(msg);

        SharedValues_script.voiceMsgs.Add(msg);
        SharedValues_script.lastMsg = msg;
        // Destroyed after recording so the same message is never added twice.
        Destroy(this.gameObject);
    }
}
