/*
 * Spawns moving targets and bonus spheres on two independent timers, giving each a random speed
 * and the next spawn delay at random.
 */
using UnityEngine;

public class spawn : MonoBehaviour
{
    public GameObject target;
    public GameObject targerSphere;
    public Transform[] spawnPoints;
    float timer;
    float spawnTime;
    float sphereTimer;
    float sphereTime;
    int spawnIndex;
    void Awake()
    {
        // The first target appears after 2 seconds and the first sphere after 4, before the random
        // intervals take over.
        spawnTime = 2;
        spawnIndex = 0;
        sphereTime = 4;
    }

    void Update()
    {
        timer += Time.deltaTime;
        sphereTimer += Time.deltaTime;
        if (timer > spawnTime)
        {
            GameObject newTarget = Instantiate(target, spawnPoints[spawnIndex].position, Quaternion.identity);
            timer = 0;
            spawnTime = Random.Range(0.7f, 2.8f);
            // The integer Random.Range excludes its maximum, so targets only use spawn points 0
            // and 1, leaving point 2 for spheres.
            spawnIndex = Random.Range(0,2);
            newTarget.GetComponent<target>().speed = Random.Range(3f, 6f);
        }
        if (sphereTimer > sphereTime)
        {
            // spawnPoints needs at least three entries.
            GameObject newSphere = Instantiate(targerSphere, spawnPoints[2].position, Quaternion.identity);
            sphereTime = Random.Range(1f, 3.2f);
            sphereTimer = 0;
            newSphere.GetComponent<targetsphere>().speed = Random.Range(3.5f, 6);
        }

    }
}
