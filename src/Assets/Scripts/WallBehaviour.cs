/*
 * Slides each wall left 0.08 units per frame, adds one point for every frame it exists, and
 * removes it once it passes x = -100.
 */
using UnityEngine;

public class WallBehaviour : MonoBehaviour
{
    GameManagerScript gmScript;
    void Start()
    {
        gmScript = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
    }

    void Update()
    {
        this.transform.position = new Vector3(this.transform.position.x - 0.08f, this.transform.position.y, this.transform.position.z);
        gmScript.AddScore(1);
        if (this.transform.position.x < -100.0f) 
        {
            Debug.Log("Delete wall");
            Destroy(this.gameObject);
        }
    }
}
