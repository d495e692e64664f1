/*
 * Reads the movement axes each frame and applies them as impulses in the physics step; the jump
 * button starts the jetpack particles on press, stops them on release, and gives upward thrust
 * while held.
 */
using UnityEngine;
using System.Linq;

public class PlayerBehaviour : MonoBehaviour
{
    float x, y, z;
    public float Speed = 1f, JumpSpeed = 5f;
    public string JumpKey = "Jump";
    public ParticleSystem[] JetpackParticles;

    void Update()
    {
        x = Input.GetAxis("Horizontal");
        z = Input.GetAxis("Vertical");

        if (Input.GetButtonDown(JumpKey))
        {
            JetpackParticles.ToList().ForEach(p => p.Play());
        }

        if (Input.GetButtonUp(JumpKey))
        {
            JetpackParticles.ToList().ForEach(p => p.Stop());
        }

        // Falling behind x = -8 reloads scene index 0, restarting the game.
        if (this.transform.position.x < -8.0f) 
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        }
    }

    void FixedUpdate()
    {
        this.GetComponent<Rigidbody>().AddForce(new Vector3(x, 0, z) * Speed, ForceMode.Impulse);

        if (Input.GetButton(JumpKey))
        {
            this.GetComponent<Rigidbody>().AddForce(Vector3.up * JumpSpeed, ForceMode.Impulse);
        }
    }
}
