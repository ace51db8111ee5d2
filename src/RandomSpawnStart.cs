/*
 * Every spawnRate seconds, spawns obj at a random x from -1.95 to 2.08 on this object's y. On each
 * spawn it also shows ActivatedObject and hides DeactivatedObject.
 */
using UnityEngine;

public class RandomSpawnStart : MonoBehaviour
{
	[SerializeField]
	private float spawnRate = 2f;
	[SerializeField]
	private GameObject obj;
	public GameObject DeactivatedObject;
	public GameObject ActivatedObject;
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
			// The switch repeats on every spawn, but only the first one changes anything, because
			// setting an object to the state it already has does nothing.
			ActivatedObject.SetActive(true);
			DeactivatedObject.SetActive(false);
		}
		
	}
}
