/*
 * Spawns a random vehicle prefab at this object's x every 1.5 seconds while the run is active. The
 * loop continues because Emitter restarts Start as a coroutine after each spawn check.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RoadBlocksEmitterAAA : MonoBehaviour 
{
	public GameObject[] vehicles;
	public float interval = 1f;
	
	
	public IEnumerator Start ()
	{
		// Both bounds are equal, so the interval is always 1.5 seconds.
		interval = Random.Range(1.5f, 1.5f);
		yield return new WaitForSeconds(interval);
		Emitter();
	}
	
	
	public void Emitter ()
	{
		if (Controller.playerCrashed == false && Controller.fuel == true && Controller.canPlay == true)
		{
			// The int overload of Random.Range excludes 20, so the index runs from 0 to 19 and
			// vehicles needs at least 20 entries.
			var vehicle = (GameObject) Instantiate(vehicles[Random.Range(0,20)]);
			{
				var position = vehicle.transform.position;
				position.x = transform.position.x;
				vehicle.transform.position = position;
			}
		}
		
		StartCoroutine(Start());
	}
}
