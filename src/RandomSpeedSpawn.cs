/*
 * Spawns obj at a random x on this object's y, like a fixed-rate spawner. After each spawn it cuts
 * the interval by 0.01 seconds while the interval is still above 0.6, so spawns come faster over
 * time.
 */
using UnityEngine;

public class RandomSpeedSpawn : MonoBehaviour
{
    [SerializeField]
    private float spawnRate = 2f;
    [SerializeField]
    private GameObject obj;
    private float RandX;
    private Vector2 whereToSpawn;
    private float nextSpawn = 0.0f;


    void Start()
    {
    }

       

    // Update is called once per frame
    void Update()
    {

        if (Time.time > nextSpawn)
        {
            nextSpawn = Time.time + spawnRate;
            RandX = Random.Range(-1.95f, 2.08f);
            whereToSpawn = new Vector2(RandX, transform.position.y);
            Instantiate(obj, whereToSpawn, Quaternion.identity);

            // Starting from the default of 2, it takes roughly 140 spawns to reach the floor. If
            // spawnRate is set to 0.6 or less in the Inspector, it never changes.
            if(spawnRate > 0.6){
            spawnRate = spawnRate - 0.01f;
            }
        }

    }
}
