/*
 * Every frame keeps this object's x 10 units ahead of the Player's x, leaving y and z as they are.
 */
using UnityEngine;

[System.Serializable]
public class RoadBlocksEmitterHolderAAA : MonoBehaviour 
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
			position.x = main.transform.position.x + 10;
			transform.position = position;
		}
	}
}
