/*
 * Adds 1000 points through the manager found by name at start whenever the object tagged Player
 * leaves this trigger.
 */
using UnityEngine;

public class GateScript : MonoBehaviour
{
    GameManagerScript gmScript;
    void Start()
    {
        gmScript = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player")) 
        {
            gmScript.AddScore(1000);
        }
    }
}
