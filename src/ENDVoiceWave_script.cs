/*
 * Reveals the assigned panel on first trigger contact, then removes itself.
 */
using UnityEngine;

public class ENDVoiceWave_script : MonoBehaviour
{

    public GameObject panel;

    void OnTriggerEnter2D(Collider2D other)
    {
        panel.SetActive(true);
        Destroy(this.gameObject);       
    }
}
