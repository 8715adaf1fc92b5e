/*
 * Holds the game's shared state as static fields that the other scripts read and write, and runs
 * the boot sequence. Start loads the saved money, music, record and unlock flags from PlayerPrefs
 * and keeps this object across scene loads. It then keeps the screen awake and, after two seconds,
 * loads MenuMain. Unlock ints use 1 for owned and 0 for locked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Controller : MonoBehaviour 
{
	public static bool playerCrashed;
	public static bool isPaused;
	public static bool canPlay;
	public static bool lowFuel;
	public static bool isJumping;
	public static bool isCrouch;
	public static bool isDead;
	public static bool magnet;
	public static bool grounded;
	public static bool changeCity;
	public static bool blockTouch;
	public static bool fuel = true;
	
	public static int times = 1;
	
	public static float speed = 8;
	 
	public static int moto = 1;
	public static int city = 1;
	
	public static int city02Price = 10000;
	public static int city03Price = 20000;
	public static int city04Price = 30000;
	
	/// <summary>
	/// Starts at 1 and is not loaded from PlayerPrefs, so the first bike counts as owned without a
	/// save.
	/// </summary>
	public static int moto01 = 1;
	public static int moto02Price = 10000;
	public static int moto03Price = 20000;
	public static int moto04Price = 30000;
	public static int moto05Price = 40000;
	public static int moto06Price = 50000;
	
	public static int city02;
	public static int city03;
	public static int city04;
	
	public static int moto02;
	public static int moto03;
	public static int moto04;
	public static int moto05;
	public static int moto06;
	
	public static int volume = 5;
	
	public static float distance;
	
	public static int money;
	public static float turboMoney;
	public static int total;
	public static int record;
	
	public static int totalMoney;
	public static int music;
	
	public IEnumerator Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install starts with no money
		// and nothing unlocked.
		totalMoney = PlayerPrefs.GetInt("TotalMoney");
		music = PlayerPrefs.GetInt("Music");
		record = PlayerPrefs.GetInt("Record");
		
		city02 = PlayerPrefs.GetInt("City02");
		city03 = PlayerPrefs.GetInt("City03");
		city04 = PlayerPrefs.GetInt("City04");
		
		moto02 = PlayerPrefs.GetInt("Moto02");
		moto03 = PlayerPrefs.GetInt("Moto03");
		moto04 = PlayerPrefs.GetInt("Moto04");
		moto05 = PlayerPrefs.GetInt("Moto05");
		moto06 = PlayerPrefs.GetInt("Moto06");
		
		// This object lives in the boot scene that LoadLevel replaces two seconds later, so
		// without this it would be destroyed with that scene.
		DontDestroyOnLoad(transform.gameObject);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.SetResolution(480,800, true); 
		
		Application.targetFrameRate = 800;
		
		record = PlayerPrefs.GetInt("Record");
		
		
		
		yield return new WaitForSeconds (2);
		
		Application.LoadLevel("MenuMain");
					
	}
	
	
	public  void Update () 
	{
		if ( canPlay == true && isPaused == false)
		{
		}
	}
		
	
	public  void Pitch () 
	{
		audio.pitch = 1;
	}
	
	
	public  void PitchAdd () 
	{
		// Pitch rises only while speed is at most 20. For example, ten calls take the pitch from 1
		// to 1.16.
		if ( speed <= 20)
		{
			audio.pitch = audio.pitch + 0.016f;
		}
	}
	
	
	/// <summary>
	/// Waits two seconds, then returns to MenuMain. It runs only when started as a coroutine.
	/// </summary>
	public IEnumerator GameEnd () 
	{
		yield return new WaitForSeconds (2);
		Application.LoadLevel("MenuMain");
	}
}
