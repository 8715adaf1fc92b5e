/*
 * When the Player enters this trigger after dying, sends Grounded to the Player object. Player is
 * looked up once in Start.
 */
using UnityEngine;

[System.Serializable]
public class CollisionGround : MonoBehaviour 
{
	public Transform main;

	public  void Start () 
	{
		main = GameObject.Find("Player").transform;
	}
	
	
	public  void OnTriggerEnter ( Collider  other  ) 
	{
		if (other.tag == "Player" && Controller.isDead == true)
		{
			GameObject.Find("Player").SendMessage("Grounded", SendMessageOptions.DontRequireReceiver);
		}
	}
}
