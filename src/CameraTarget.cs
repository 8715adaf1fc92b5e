/*
 * Each frame sets this object's x to 0.4 units right of the bike selected by Controller.moto,
 * keeping its y and z. Values 1 to 6 each pick one of the six fields. Any other value leaves the
 * object where it was.
 */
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


	public  void Update () 
	{
		// The branches cannot overlap because moto has a single value per frame. Each field must
		// be assigned for its branch to run without error.
		if (Controller.moto == 1)
		{
			{
				var position = transform.position;
				position.x = moto01.transform.position.x + 0.4f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 2)
		{
			{
				var position = transform.position;
				position.x = moto02.transform.position.x + 0.4f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 3)
		{
			{
				var position = transform.position;
				position.x = moto03.transform.position.x + 0.4f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 4)
		{
			{
				var position = transform.position;
				position.x = moto04.transform.position.x + 0.4f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 5)
		{
			{
				var position = transform.position;
				position.x = moto05.transform.position.x + 0.4f;
				transform.position = position;
			}
		}
		
		
		if (Controller.moto == 6)
		{
			{
				var position = transform.position;
				position.x = moto06.transform.position.x + 0.4f;
				transform.position = position;
			}
		}
		
	}
}
