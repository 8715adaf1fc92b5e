/*
 * Drives the bike-selection camera. Each frame it slides toward the target's x at 2 units per
 * second. A mostly horizontal touch swipe changes Controller.moto after a 0.2 second delay:
 * swiping left moves to the next bike, swiping right to the previous one.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraMenuSelect : MonoBehaviour 
{
	public GameObject target;
	public Vector2 firstPressPos;
	public Vector2 secondPressPos;
	public Vector2 currentSwipe;

	public  void Start () 
	{
	
	}
	
	
	public  void Update () 
	{
		if (transform.position.x <target.transform.position.x)
		{
			{
				var position = transform.position;
				position.x = transform.position.x + 2 * Time.deltaTime;
				transform.position = position;
			}
		}
		
		if (transform.position.x > target.transform.position.x)
		{
			{
				var position = transform.position;
				position.x = transform.position.x - 2 * Time.deltaTime;
				transform.position = position;
			}
		}
		
		if (Input.touches.Length > 0)
		{
			var t = Input.GetTouch(0);
			
			if (t.phase == TouchPhase.Began)
			{
				firstPressPos = new Vector2(t.position.x, t.position.y);
			}
			
			if (t.phase == TouchPhase.Ended)
			{
				secondPressPos = new Vector2(t.position.x, t.position.y);
				// Normalizing turns the y test into an angle test: a y below 0.5 in size means the
				// swipe is within 30 degrees of horizontal. For example, a swipe of (-100, 20)
				// becomes about (-0.98, 0.2) and counts as left.
				currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				currentSwipe.Normalize();
				 
				// Left
				if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					StartCoroutine(SwipeLeft());
				}
				
				// Right
				if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					StartCoroutine(SwipeRight());	
				}
				
			}
		}
	}
	
	
	public IEnumerator SwipeLeft ()
	{
		yield return new WaitForSeconds(0.2f);
		
		// Increments only from 5 or less, so together with SwipeRight's lower bound of 2, moto
		// stays within 1 to 6.
		if (Controller.moto <= 5)
		{
			Controller.moto ++;
		}
	}
	
	
	public IEnumerator SwipeRight ()
	{
		yield return new WaitForSeconds(0.2f);
		
		if (Controller.moto >= 2)
		{
			Controller.moto --;
		}	
	}
}
