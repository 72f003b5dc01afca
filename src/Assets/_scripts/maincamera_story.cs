/*
 * Runs the story screen before a level loads. Awake picks the GUI font from device prefs and plays
 * the opening sound. In Main, a click raycasts into the scene: hitting the object named @object
 * removes it and, five seconds later, Update plays the "first" animation. When people1 and people2
 * are both gone, OnGUI starts loadapplication, which plays sound5 and loads loadlevelname seven
 * seconds later. The Skip button loads it at once.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

[Serializable]
public class maincamera_story : MonoBehaviour
{
	public string @object;
	public string object1;
	public AudioClip disappear;
	private bool firstanimation;
	private bool ones;
	public GUISkin ski;
	public bool Loading;
	public Texture2D bg;
	public bool loadlevel;
	public GameObject people1;
	public GameObject people2;
	public AudioClip sound1;
	public AudioClip sound4;
	public AudioClip sound5;
	public string loadlevelname;
	public Font f_3G;
	public Font f_4G;
	public Font f_ipad;
	private bool soundones;
	public float pos1;
	public float pos2;
	private float screenwidth3;
	private float screenheight10;
	
	public maincamera_story()
	{
		@object = string.Empty;
		object1 = string.Empty;
		ones = true;
		loadlevelname = "Level01";
		soundones = true;
		// Both sizes are computed from Screen.width when the component is built, so the Skip
		// button's height scales with screen width.
		screenwidth3 = Screen.width * 0.3f;
		screenheight10 = Screen.width * 0.1f;
	}
	
	public virtual void Awake()
	{ 
		// The checks run in order, so when several prefs are set the last one wins: SH_ipad, then
		// SH_4G, then SH_3G.
		if (PlayerPrefs.GetInt("SH_3G") != 0)
		{
			ski.font = f_3G;
		}
		if (PlayerPrefs.GetInt("SH_4G") != 0)
		{
			ski.font = f_4G;
		}
		if (PlayerPrefs.GetInt("SH_ipad") != 0)
		{
			ski.font = f_ipad;
		}
		
		audio.PlayOneShot(sound1); 
	}
	
	public virtual void Update()
	{
		if (!people1 && !people2)
		{
			loadlevel = true;
		}
		// firstanimation is cleared as the clip starts, so "first" plays once for each
		// startfirstanimation run.
		if (firstanimation && ones)
		{
			ones = false;
			firstanimation = false;
			animation.Play("first");
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = ski;
		if (Loading)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bg,ScaleMode.StretchToFill);
			GUI.Label(new Rect(UnityEngine.Mathf.Round(Screen.width * 0.5f) - 50,UnityEngine.Mathf.Round(Screen.height * 0.5f) - 50,450,100),"Loading...");
		}
		if (GUI.Button(new Rect(Screen.width - screenwidth3,screenheight10 * 0.25f,screenwidth3,screenheight10),"Skip"))
		{
			loadapplication1();
		}
		// loadlevel is cleared before the coroutine starts, so one request starts one load. Update
		// sets it again while both people stay gone.
		if (loadlevel)
		{
			loadlevel = false;
			StartCoroutine_Auto(loadapplication());
		}
	}
	
	public virtual System.Collections.IEnumerator startfirstanimation()
	{
		audio.Stop();
		yield return new UnityEngine.WaitForSeconds(5);
		audio.PlayOneShot(sound4);
		firstanimation=true;
	}
	
	public virtual System.Collections.IEnumerator loadapplication()
	{
		// soundones stops the clip and sound5 from playing again if loadapplication runs a second
		// time.
		if(soundones){
			soundones=false;
			audio.Stop();
			audio.PlayOneShot(sound5);
		}
		yield return new UnityEngine.WaitForSeconds(7);
		// Loading is set just before the load call, so OnGUI draws the loading screen while the
		// level loads.
		Loading = true;
		Application.LoadLevel(loadlevelname);
	}
	public virtual void loadapplication1()
	{
		audio.Stop();
		Loading = true;
		Application.LoadLevel(loadlevelname);
	}
	
	public virtual System.Collections.IEnumerator Main()
	{
		while (true)
		{
			 UnityEngine.RaycastHit hitt;
			if (Input.GetMouseButtonDown(0))
			{ 
					UnityEngine.Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Only colliders within 600 units of the camera along the click ray count.
					if (UnityEngine.Physics.Raycast(ray,out hitt,600))
					{ 
					 	// Tapping the object named @object removes it, plays disappear and starts
					 	// the five-second wait before the first animation.
					 	if (hitt.collider.gameObject.name == @object)
					 	{
						   	UnityEngine.Object.Destroy(hitt.collider.gameObject);
							audio.PlayOneShot(disappear); 
							StartCoroutine_Auto(startfirstanimation());
						}
						if (hitt.collider.gameObject.name == object1)
						{
							UnityEngine.Object.Destroy(hitt.collider.gameObject);
						}
					}
			}
			if (!Input.GetMouseButtonDown(0))
			{
				ones = true;
			}
			// Yielding null runs the loop once per frame.
			yield return null;
		}
	}
}
