/*
 * Shop button for the bike currently shown by Controller.moto. Every frame Update moves the button
 * to x = 2 when that bike is owned and to x = 0.74 when it is not. A mouse-up over its GUITexture,
 * or OnMouseDown, tries to buy the shown bike. A purchase subtracts the price from
 * Controller.totalMoney, sets the bike's flag to 1, writes both values to PlayerPrefs and plays
 * the attached audio. When the money is at or below the price and the bike is not owned, it spawns
 * the question prefab unless an object named question is already in the scene.
 */
using UnityEngine;

[System.Serializable]
public class ButtonBuy : MonoBehaviour 
{
	/// <summary>
	/// Prefab spawned when the shown bike is not owned and totalMoney is at or below its price.
	/// </summary>
	public GameObject question;
	
	public void Update () 
	{
		// Bike 1 has no purchase branch; Controller.moto01 starts at 1, so moto 1 normally takes
		// this x = 2 branch.
		if (Controller.moto == 1 && Controller.moto01 == 1)
		{
			{
				var position = transform.position;
				position.x = 2;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 1 && Controller.moto01 == 0)
		{
			{
				var position = transform.position;
				position.x = 0.74f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 2 && Controller.moto02 == 1)
		{
			{
				var position = transform.position;
				position.x = 2;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 2 && Controller.moto02 == 0)
		{
			{
				var position = transform.position;
				position.x = 0.74f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 3 && Controller.moto03 == 1)
		{
			{
				var position = transform.position;
				position.x = 2;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 3 && Controller.moto03 == 0)
		{
			{
				var position = transform.position;
				position.x = 0.74f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 4 && Controller.moto04 == 1)
		{
			{
				var position = transform.position;
				position.x = 2;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 4 && Controller.moto04 == 0)
		{
			{
				var position = transform.position;
				position.x = 0.74f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 5 && Controller.moto05 == 1)
		{
			{
				var position = transform.position;
				position.x = 2;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 5 && Controller.moto05 == 0)
		{
			{
				var position = transform.position;
				position.x = 0.74f;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 6 && Controller.moto06 == 1)
		{
			{
				var position = transform.position;
				position.x = 2;
				transform.position = position;
			}
		}
		
		if (Controller.moto == 6 && Controller.moto06 == 0)
		{
			{
				var position = transform.position;
				position.x = 0.74f;
				transform.position = position;
			}
		}
		
		// HitTest compares the screen-space mouse position with the GUITexture's rectangle, so
		// this path does not need a collider.
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
		{
			// Example: totalMoney 25000 and the default moto02Price 10000 leave totalMoney at
			// 15000 and moto02 at 1. The prompt check just below then fails because moto02 is now
			// 1, so a successful purchase never also spawns the question.
			if (Controller.moto == 2 && Controller.totalMoney >= Controller.moto02Price)
			{
				Controller.totalMoney = Controller.totalMoney - Controller.moto02Price;
				Controller.moto02 = 1;
				// These are the keys Controller.Start reads back, so the purchase and the new
				// balance survive a restart.
				PlayerPrefs.SetInt("Moto02", Controller.moto02);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				audio.Play();
			}
			
			// Example: with money 9000 and price 10000 nothing is bought, moto02 stays 0, and the
			// prompt is spawned if no object named question is found.
			if (Controller.moto == 2 && Controller.totalMoney <= Controller.moto02Price && Controller.moto02 == 0 && GameObject.Find("question") == null)
			{
				Instantiate(question);
			}
		
			
			// Same buy-then-prompt pattern for bike 3. Only the blocks whose moto test matches can
			// act, because moto holds one value during the call.
			if (Controller.moto == 3 && Controller.totalMoney >= Controller.moto03Price)
			{
				Controller.totalMoney = Controller.totalMoney - Controller.moto03Price;
				Controller.moto03 = 1;
				PlayerPrefs.SetInt("Moto03", Controller.moto03);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				audio.Play();
			}
			
			if (Controller.moto == 3 && Controller.totalMoney <= Controller.moto03Price && Controller.moto03 == 0  && GameObject.Find("question") == null)
			{
				Instantiate(question);
			}
			
			
			if (Controller.moto == 4 && Controller.totalMoney >= Controller.moto04Price)
			{
				Controller.totalMoney = Controller.totalMoney - Controller.moto04Price;
				Controller.moto04 = 1;
				PlayerPrefs.SetInt("Moto04", Controller.moto04);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				audio.Play();
			}
			
			if (Controller.moto == 4 && Controller.totalMoney <= Controller.moto04Price && Controller.moto04 == 0  && GameObject.Find("question") == null)
			{
				Instantiate(question);
			}
			
			
			if (Controller.moto == 5 && Controller.totalMoney >= Controller.moto05Price)
			{
				Controller.totalMoney = Controller.totalMoney - Controller.moto05Price;
				Controller.moto05 = 1;
				PlayerPrefs.SetInt("Moto05", Controller.moto05);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				audio.Play();
			}
			
			if (Controller.moto == 5 && Controller.totalMoney <= Controller.moto05Price && Controller.moto05 == 0  && GameObject.Find("question") == null)
			{
				Instantiate(question);
			}
			
			
			if (Controller.moto == 6 && Controller.totalMoney >= Controller.moto06Price)
			{
				Controller.totalMoney = Controller.totalMoney - Controller.moto06Price;
				Controller.moto06 = 1;
				PlayerPrefs.SetInt("Moto06", Controller.moto06);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				audio.Play();
			}
			
			if (Controller.moto == 6 && Controller.totalMoney <= Controller.moto06Price && Controller.moto06 == 0  && GameObject.Find("question") == null)
			{
				Instantiate(question);
			}
		}
	}
	
	
	/// <summary>
	/// Collider-based click path. It runs the same buy-then-prompt checks, in the same order, for
	/// bikes 2 to 5.
	/// </summary>
	public void OnMouseDown () 
	{
		if (Controller.moto == 2 && Controller.totalMoney >= Controller.moto02Price)
		{
			Controller.totalMoney = Controller.totalMoney - Controller.moto02Price;
			Controller.moto02 = 1;
			PlayerPrefs.SetInt("Moto02", Controller.moto02);
			PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
			audio.Play();
		}
		
		if (Controller.moto == 2 && Controller.totalMoney <= Controller.moto02Price && Controller.moto02 == 0  && GameObject.Find("question") == null)
		{
			Instantiate(question);
		}
		
		if (Controller.moto == 3 && Controller.totalMoney >= Controller.moto03Price)
		{
			Controller.totalMoney = Controller.totalMoney - Controller.moto03Price;
			Controller.moto03 = 1;
			PlayerPrefs.SetInt("Moto03", Controller.moto03);
			PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
			audio.Play();
		}
		
		if (Controller.moto == 3 && Controller.totalMoney <= Controller.moto03Price && Controller.moto03 == 0  && GameObject.Find("question") == null)
		{
			Instantiate(question);
		}
		
		
		if (Controller.moto == 4 && Controller.totalMoney >= Controller.moto04Price)
		{
			Controller.totalMoney = Controller.totalMoney - Controller.moto04Price;
			Controller.moto04 = 1;
			PlayerPrefs.SetInt("Moto04", Controller.moto04);
			PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
			audio.Play();
		}
		
		if (Controller.moto == 4 && Controller.totalMoney <= Controller.moto04Price && Controller.moto04 == 0  && GameObject.Find("question") == null)
		{
			Instantiate(question);
		}
		
		if (Controller.moto == 5 && Controller.totalMoney >= Controller.moto05Price)
		{
			Controller.totalMoney = Controller.totalMoney - Controller.moto05Price;
			Controller.moto05 = 1;
			PlayerPrefs.SetInt("Moto05", Controller.moto05);
			PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
			audio.Play();
		}
		
		if (Controller.moto == 5 && Controller.totalMoney <= Controller.moto05Price && Controller.moto05 == 0  && GameObject.Find("question") == null)
		{
			Instantiate(question);
		}
	}
}
