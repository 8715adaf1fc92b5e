/*
 * Destroys this object once it is 10 units behind the Player's x position, checked every frame.
 */
using UnityEngine;

[System.Serializable]
public class DestroyHolder : MonoBehaviour 
{
	public Transform main;

	public  void Start () 
	{
		main = GameObject.Find("Player").transform;
	}
	
	
	public  void Update () 
	{
		if (transform.position.x <= main.transform.position.x-10)
		{
			Destroy(gameObject);
		}
	}
}
