/*
 * Spawns walls in endless waves from a coroutine started with the scene, and holds the score that
 * other scripts raise through AddScore, each call rewriting the score label.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class GameManagerScript : MonoBehaviour
{
    public GameObject Wall;
    public int Score;
    public Text TextScore;

    void Start()
    {
        StartCoroutine(Wave());
    }

    IEnumerator Wave() 
    {
        yield return new WaitForSeconds(1);
        while (true) 
        {
            // Each wave places ten walls at x = 20 at a random height from 0.5 to 3.5, one per
            // second, then rests two extra seconds.
            int waveCount = 10;
            for (int i = 0; i < waveCount; i++) 
            {
                float spawnY = Random.Range(0.5f, 3.5f);
                Vector3 spawnPos = new Vector3(20, spawnY, 0);
                Instantiate(Wall, spawnPos, Quaternion.identity);
                yield return new WaitForSeconds(1);
            }
            yield return new WaitForSeconds(2);
        }
    }

    public void AddScore(int point)
    {
        Score += point;
        UpdateUI();
    }

    void UpdateUI()
    {
        TextScore.text = $"スコア: {Score}";
    }
}
