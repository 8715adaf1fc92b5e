/*
 * Obstacle trigger. It destroys itself once it is 20 units behind the Player on x. When the Player
 * enters it while still alive, it sends Dead to the Player object.
 */
using UnityEngine;

[System.Serializable]
public class Collision : MonoBehaviour 
{
	public Transform main;

	public  void Start () 
	{
		main = GameObject.Find("Player").transform;
	}
	
	
	public  void Update () 
	{
		if (transform.position.x <= main.transform.position.x-20)
		{
			Destroy(gameObject);
		}
	}
	
	public  void OnTriggerEnter ( Collider  other  ) 
	{
		if (other.tag == "Player" && Controller.isDead == false)
		{
			GameObject.Find("Player").SendMessage("Dead", SendMessageOptions.DontRequireReceiver);
		}
	}
}
