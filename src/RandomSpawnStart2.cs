/*
 * Every spawnRate seconds, spawns obj at a random x from -1.95 to 2.08 at this object's height.
 * nextSpawn starts at 0, so the first spawn comes as soon as Time.time passes zero.
 */
using UnityEngine;

public class RandomSpawnStart2 : MonoBehaviour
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
			nextSpawn = Time.time + spawnRate;
			RandX = Random.Range(-1.95f, 2.08f);
			whereToSpawn = new Vector2(RandX, transform.position.y);
			Instantiate(obj, whereToSpawn, Quaternion.identity);
		}
		
	}
}
