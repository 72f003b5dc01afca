/*
 * A Help button hides itself, sets displayhelpmenu and stops time when pressed; while display is
 * set, a full-screen help page button brings the Help button back.
 */
using System;
using UnityEngine;


[Serializable]
public class HelpMenu_Numbers : MonoBehaviour
{
	public bool displayhelpmenu;
	public bool display;
	public bool buttonon;
	public Texture2D helppage;
	
	public HelpMenu_Numbers()
	{
		buttonon = true;
	}
	
	public virtual void OnGUI()
	{
		// With integer division on a 960 by 640 screen, the rect is (864, 560, 96, 80), in the
		// bottom-right corner.
		if (buttonon && GUI.Button(new Rect(Screen.width - Screen.width / 10, Screen.height - Screen.height / 8, Screen.width / 10, Screen.height / 8), "Help"))
		{
			buttonon = false;
			displayhelpmenu = true;
			Time.timeScale = 0;
		}
		if (display && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), helppage))
		{
			display = false;
			buttonon = true;
		}
	}
}
