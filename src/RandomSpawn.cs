/*
 * Every spawnRate seconds, spawns a copy of obj with no rotation, at a random x from -1.95 to 2.08
 * and at this object's own y.
 */
using UnityEngine;

public class RandomSpawn : MonoBehaviour
{
    [SerializeField]
    private float spawnRate = 2f;
    [SerializeField]
    private GameObject obj;
    private float RandX;
    private Vector2 whereToSpawn;
    private float nextSpawn = 0.0f;


    // Update is called once per frame
    void Update()
    {

        if (Time.time > nextSpawn)
        {
            // The next time is counted from now, so a slow frame pushes later spawns back rather
            // than causing a burst to catch up.
            nextSpawn = Time.time + spawnRate;
            RandX = Random.Range(-1.95f, 2.08f);
            whereToSpawn = new Vector2(RandX, transform.position.y);
            Instantiate(obj, whereToSpawn, Quaternion.identity);
        }

    }
}
