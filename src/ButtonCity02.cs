/*
 * Works like the City01 button for City02, except both click paths also require Controller.city02
 * to be 1, the unlock flag Controller loads from PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class ButtonCity02 : MonoBehaviour 
{
	public GameObject backGroundLoading;
	
	
	public void Update () 
	{	
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) && GameObject.Find("question") == null  && GameObject.Find("iap") == null && Controller.city02 == 1)
		{
			audio.Play();
			
			Controller.city = 2;
			Instantiate(backGroundLoading);
		}
	}
	
	
	public void OnMouseDown () 
	{
		if (Controller.city02 == 1)
		{
			audio.Play();
			

			Controller.city = 2;
			Instantiate(backGroundLoading);
		}
	}
	
}
