/*
 * Removes the ButtonFreeGame object, waits one second, then loads City01 or City02 depending on
 * Controller.city.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackGroundLoading : MonoBehaviour 
{
	public IEnumerator Start () 
	{
		
		Destroy(GameObject.Find("ButtonFreeGame"));
		
		yield return new WaitForSeconds (1);
		
		if (Controller.city == 1)
		{
			Application.LoadLevel("City01");
		}
		
		if (Controller.city == 2)
		{
			Application.LoadLevel("City02");
		}
	}
}
