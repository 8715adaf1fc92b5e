/*
 * Starts City01. On a click over its GUITexture, while no question or iap object exists, or on
 * mouse-down, it plays its sound, sets Controller.city to 1 and spawns the loading prefab.
 */
using UnityEngine;

[System.Serializable]
public class ButtonCity01 : MonoBehaviour 
{
	public GameObject backGroundLoading;
	
	
	public void Update () 
	{	
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) && GameObject.Find("question") == null && GameObject.Find("iap") == null)
		{
			audio.Play();
			
			Controller.city = 1;
			Instantiate(backGroundLoading);
		}
	}
	
	
	public void OnMouseDown () 
	{
		
		audio.Play();
	

		Controller.city = 1;
		Instantiate(backGroundLoading);
	}

}
