/*
 * Every frame copies the Player's x onto this object, leaving y and z unchanged. Player is found
 * once in Start.
 */
using UnityEngine;

[System.Serializable]
public class FollowPlayer : MonoBehaviour 
{
	public Transform main;

	public  void Start () 
	{
		main = GameObject.Find("Player").transform;
	
	}
	
	
	public  void Update () 
	{
		{
			var position = transform.position;
			position.x = main.transform.position.x;
			transform.position = position;
		}
	}
}
