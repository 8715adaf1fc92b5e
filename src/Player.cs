using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour 
{
	public  void Start () 
	{
		Controller.canPlay = true;
		Controller.isDead = false;
		Controller.playerCrashed = false;
	}
	
	
	public  void Update () 
	{
		// Rides along x at Controller.speed while playing and alive.
		if (Controller.canPlay == true && Controller.isDead == false)
		{
			var position = transform.position;
			position.x = transform.position.x + Controller.speed * Time.deltaTime;
			transform.position = position;
		}
	}
	
	
	public  void Dead () 
	{
		Controller.isDead = true;
		Controller.playerCrashed = true;
		// The kept Controller object opens the main menu 2 s later.
		GameObject.Find("Controller").SendMessage("GameEnd", SendMessageOptions.DontRequireReceiver);
	}
	
	
	public  void Grounded () 
	{
		Controller.grounded = true;
	}
}
