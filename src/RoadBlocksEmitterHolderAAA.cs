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
			var tempVar389 = transform.position;
			// Keeps the spawner 10 units ahead of the player on x.
			tempVar389. x =  main.transform.position. x + 10;
			transform.position = tempVar389;
		}
	}
}
