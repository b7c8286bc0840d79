using UnityEngine;

public class ParticleSystem_script : MonoBehaviour
{

    public GameObject player;


	// Use this for initialization
	void Start ()
    {
		
	}
	
	void FixedUpdate ()
	{
            // Puts the emitter 6 units above the player, e.g. a player at (2, 1) gives (2, 7).
            this.transform.position = new Vector2(player.transform.position.x, player.transform.position.y + 6);
    }
}
