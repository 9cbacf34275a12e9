/*
 * Spawns rocks: from 2 seconds on, every 0.8 seconds a random spawn point shows a shadow for
 * ShadowTime, then a rock that is removed after lifetime and counted as dodged. New spawns stop
 * once player health is zero or below.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class rock : MonoBehaviour
{
    public playerHealth playerHealth;
    public GameObject Enemy;
    public Transform[] spawnPoints;

    public GameObject Shadow;

    private float spawnTime = 2f;

    public float ShadowTime = 2f;
    public float lifetime = 10f;
    void Start()
    {
        InvokeRepeating("Spawn", 2f, 0.8f);
    }

    void Spawn()
    {
        if (playerHealth.currentHealth <= 0f)
        {
            // The invoke keeps repeating, and rocks already falling still finish and score.
            return;
        }
        StartCoroutine(rockFall());

        spawnTime -= 0.1f;
        
    }
    IEnumerator rockFall() {
        // The same index is reused so the rock lands where its shadow was.
        int spawnPointIndex = Random.Range(0, spawnPoints.Length);
        GameObject shadow = Instantiate(Shadow, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
        yield return new WaitForSeconds(ShadowTime);
        Destroy(shadow);
        GameObject enemy = Instantiate(Enemy, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
        yield return new WaitForSeconds(lifetime);
        scoringManager.score++;
        Destroy(enemy);

        yield return null;
    }
}
