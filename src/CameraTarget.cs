using UnityEngine;

[System.Serializable]
public class CameraTarget : MonoBehaviour 
{
	public GameObject moto01;
	public GameObject moto02;
	public GameObject moto03;
	public GameObject moto04;
	public GameObject moto05;
	public GameObject moto06;


	/// <summary>
	/// Puts the target 0.4 units right of the bike chosen by Controller.moto, e.g. a bike at x = 3
	/// gives 3.4. Values outside 1 to 6 leave it where it is.
	/// </summary>
	public  void Update () 
	{
		if (Controller.moto == 1)
		{
			var moto01Position = moto01.transform.position.x + 0.4f;
			{
				var tempVar392 = transform.position;
				tempVar392. x = moto01Position;
				transform.position = tempVar392;
			}
		}
		
		if (Controller.moto == 2)
		{
			var moto02Position = moto02.transform.position.x + 0.4f;
			{
				var tempVar393 = transform.position;
				tempVar393. x = moto02Position;
				transform.position = tempVar393;
			}
		}
		
		if (Controller.moto == 3)
		{
			var moto03Position = moto03.transform.position.x + 0.4f;
			{
				var tempVar394 = transform.position;
				tempVar394. x = moto03Position;
				transform.position = tempVar394;
			}
		}
		
		if (Controller.moto == 4)
		{
			var moto04Position = moto04.transform.position.x + 0.4f;
			{
				var tempVar395 = transform.position;
				tempVar395. x = moto04Position;
				transform.position = tempVar395;
			}
		}
		
		if (Controller.moto == 5)
		{
			var moto05Position = moto05.transform.position.x + 0.4f;
			{
				var tempVar396 = transform.position;
				tempVar396. x = moto05Position;
				transform.position = tempVar396;
			}
		}
		
		
		if (Controller.moto == 6)
		{
			var moto06Position = moto06.transform.position.x + 0.4f;
			{
				var tempVar397 = transform.position;
				tempVar397. x = moto06Position;
				transform.position = tempVar397;
			}
		}
		
	}
}
