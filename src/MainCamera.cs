/*
 * Runs a level's in-game GUI and click handling from one component. OnGUI runs on every GUI event.
 * It advances a timer that sets the star count and a shrinking bonus, moves earned score into the
 * displayed score, and draws the HUD. It then draws whichever pause, help or level-complete window
 * its flags select, and those windows' buttons clear the flags, restore Time.timeScale or load
 * another level. Main loops once per frame as a coroutine: it raycasts left clicks, destroys
 * objects with matching names and adds to score. The raycast flag is cleared while any menu is
 * open, and the level-complete window writes high score, star and progress values to the
 * MadLevelManager profile.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class MainCamera : MonoBehaviour
{
    /// <summary>
    /// Main compares a clicked collider's GameObject name against this; a match destroys the object
    /// and plays the disappear clip.
    /// </summary>
    public string @object = string.Empty;
    /// <summary>
    /// A match on this name destroys the object and adds 1000 to score, but only while destroyjail
    /// is also true.
    /// </summary>
    public string object1 = string.Empty;
    public Texture2D[] soundonoff;
    public bool guidisplay = true;
    bool ones = true;
    public bool destroyjail;
    public object mousepos;
    /// <summary>
    /// Both click rules in Main require this flag, so clearing it makes every click do nothing.
    /// </summary>
    public bool dont = true;
    public bool timer = true;
    public int gametime;
    float gametime1;
    /// <summary>
    /// Points earned but not yet shown: OnGUI moves them into displayscore 100 at a time per
    /// repaint, and the level-complete window is held back until this reaches zero.
    /// </summary>
    public int score;
    int displayscore;
    float wait;
    public finalscreen finalscreen;
    public Texture2D[] star;
    public Texture2D timebar;
    /// <summary>
    /// Halved once in Awake, so an inspector value of 200 becomes 100. The timer then advances
    /// factor/100 units per second (one per second here), and the bonus shrinks by
    /// gametime*factor*0.5.
    /// </summary>
    public int factor;
    public bool endlevel;
    public bool levelmenudisplay;
    public GUISkin ski1;
    public GUISkin ski2;
    public Texture2D menubg;
    public Texture2D[] finalmenubg;
    public string nextlevelname;
    public Texture2D bar;
    public string nextchapter;
    public bool setnextchapter;
    /// <summary>
    /// Once true, the level-complete window stops being drawn; delayfunction sets it.
    /// </summary>
    bool delayvar;
    /// <summary>
    /// Set when the level-complete window stores a new high score and never cleared here; it picks
    /// finalmenubg[1] over finalmenubg[0].
    /// </summary>
    bool hiscorescreen;
    /// <summary>
    /// Two-digit suffix of the current level name, used in the "SH_Level" profile key; it has a
    /// leading "1" when nexleve is false.
    /// </summary>
    string curname = string.Empty;
    public bool nexleve = true;
    public AudioClip disappear;
    /// <summary>
    /// The starting 5000 is replaced by a value from 0 to 1000 on the first timed repaint;
    /// windowfun later counts it down to animate the bonus.
    /// </summary>
    int bonuspoint = 5000;
    bool bonuscal = true;
    public int leaderboardId;
    public float alphavalue;
    public float alphavalue1;
    float bvelocity = 1f;
    public Texture2D escapeBG;
    /// <summary>
    /// These layout initializers read Screen once, when the component is created, so a later
    /// resolution change does not move these elements.
    /// </summary>
    int pausebuttonwidth = Screen.width / 10;
    int pausebuttonheight = Screen.height / 8;
    int screenx = Screen.width / 2 - (Screen.width / 2 / 2);
    Rect windowfunRect;
    Rect escapewindowfunRect;
    Rect helpwindowfunRect;
    /// <summary>
    /// Left edge that centres a half-width window; with a width of 1024, 512 - 256 = 256.
    /// </summary>
    float windowscreenx = Screen.width / 2 - ((Screen.width * 0.5f) / 2);
    float windowscreeny = Screen.height / 2 - ((Screen.height * 0.7f) / 2);
    float windowscreeny1 = Screen.height / 2 - ((Screen.height * 0.6f) / 2);
    float scorex = Screen.width * 0.03f;
    float scorey = Screen.height * 0.03f;
    float hiscorex = Screen.width * 0.652f;
    /// <summary>
    /// Star thresholds filled in Awake, in ascending order: three stars below times[0], two below
    /// times[1], one below times[2].
    /// </summary>
    int[] times = new int[3];
    /// <summary>
    /// Serves as both the time limit in timer units and the full pixel width of the time bar.
    /// </summary>
    public int timerbar;
    public float levelname1;
    public float levelname2;
    public float escapelevelname1 = 0.3f;
    public float escapelevelname2 = 0.75f;
    string levelname = "OutSkirts";
    float fp;
    float starwidth = Screen.width * 0.06f;
    float displaybonus;
    int tempbonuspoint;
    /// <summary>
    /// Stars are starwidth tall, so this puts their bottom edge on the screen's bottom edge.
    /// </summary>
    float starheight = (Screen.height - (Screen.width * 0.06f));
    float timebarheight = (Screen.height - Screen.height * 0.1f);
    float openfeintwidth = Screen.width * 0.3f;
    public HelpMenu_Numbers helpscreen;
    /// <summary>
    /// Gates the click raycast in Main; every menu clears it so taps on menu buttons do not also
    /// hit scene objects.
    /// </summary>
    bool raycast = true;

	public virtual void Awake()
	{
        // Integer cast truncates, so an odd value such as 201 becomes 100.
        factor = (int)(factor * 0.5f);
        MadLevelManager.MadLevelProfile.SetProfileInteger("unisuperhero_currentscore", 0);
        MadLevelManager.MadLevelProfile.SetProfileInteger("unisuperhero_invertworld", 0);
        string currentlevel = MadLevelManager.MadLevel.currentLevelName;
        timerbar = 110;
        // With timerbar 110 and integer division, times becomes {36, 72, 110}.
        times[2] = timerbar;
        times[1] = timerbar / 3 * 2;
        times[0] = timerbar / 3;
        if (nexleve)
        {
            // Takes the last two characters of the level name; "Level07" gives "07", which
            // int.Parse turns into 7, so nextlevelname becomes "Level08". A non-digit suffix makes
            // int.Parse throw.
            curname = currentlevel[(currentlevel.Length - 2)] + string.Empty + currentlevel[(currentlevel.Length - 1)];
            int nextlevel = int.Parse(curname) + 1;
            // The zero pad keeps two digits, so 9 gives "Level09" and 10 gives "Level10".
            if (nextlevel <= 9)
            {
                nextlevelname = "Level0" + nextlevel;
            }
            else nextlevelname = "Level" + nextlevel;
        }
        else curname = "1" + currentlevel[(currentlevel.Length - 2)] + string.Empty + currentlevel[(currentlevel.Length - 1)];
	}

	public virtual void OnGUI()
	{
		// Runs only on Repaint, because OnGUI is called for layout and input events too; counting
		// on those would move score faster than once per frame.
		if (score > 0 && Event.current.type == EventType.Repaint) animscorefun();
        if (guidisplay)
        {
			Color newcolor = GUI.color;
			newcolor.a = 1;
			GUI.color = newcolor;
            // The timer advances only on Repaint so it moves once per frame. Because
            // Time.timeScale is 0 while paused, deltaTime is 0 and the timer also stands still.
            if (timer && Event.current.type == EventType.Repaint)
            {
                gametime1 += factor * Time.deltaTime / 100;
                gametime = (int)gametime1;
                // With thresholds {36, 72, 110}, gametime 50 is below 72 but not 36, giving two
                // stars; 110 or more gives zero.
                if (gametime < times[2])
                {
                    finalscreen.starcount = 1;
                    if (gametime < times[1])
                    {
                        finalscreen.starcount = 2;
                        if (gametime < times[0]) finalscreen.starcount = 3;
                    }
                }
                else finalscreen.starcount = 0;
                if (bonuspoint >= -1 && bonuscal)
                {
                    // MoveTowards keeps the result within 1000 and 0: with factor 100, gametime 10
                    // gives 1000 - 500 = 500, and gametime 20 or more gives 0.
                    bonuspoint = (int)Mathf.MoveTowards(1000, 0, gametime * factor * 0.5f);
                    // Kept as the final bonus, because windowfun counts bonuspoint itself down to
                    // zero while animating.
                    tempbonuspoint = bonuspoint;
                }
                else
                {
                    bonuscal = false;
                    bonuspoint = 0;
                }
            }
            GUI.skin = ski1;
            // Stops the timer once gametime reaches timerbar, so the bar width below never goes
            // negative past that point.
            if (timerbar - gametime <= 0) timer = false;
            // The bar texture is drawn at the full timerbar width, and timebar is drawn on top at
            // the remaining width, so the coloured part shrinks by one pixel per timer unit.
            GUI.DrawTexture(new Rect(Screen.width * 0.11f, timebarheight, timerbar, Screen.height * 0.019f), bar, ScaleMode.StretchToFill, true, 10);
            GUI.DrawTexture(new Rect(Screen.width * 0.11f, timebarheight, timerbar - gametime, Screen.height * 0.019f), timebar, ScaleMode.StretchToFill, true, 10);
            GUI.Label(new Rect(scorex, 0, 600, 300), "Score : " + displayscore);
            // Exactly one of these four blocks matches, and it draws star[0] in as many of the
            // three slots as the star count and star[1] in the rest.
            if (finalscreen.starcount == 3)
            {
                GUI.Label(new Rect(Screen.width * 0.1f, starheight, starwidth, starwidth), star[0]);
                GUI.Label(new Rect(Screen.width * 0.15f, starheight, starwidth, starwidth), star[0]);
                GUI.Label(new Rect(Screen.width * 0.2f, starheight, starwidth, starwidth), star[0]);
            }
            if (finalscreen.starcount == 2)
            {
                GUI.Label(new Rect(Screen.width * 0.1f, starheight, starwidth, starwidth), star[0]);
                GUI.Label(new Rect(Screen.width * 0.15f, starheight, starwidth, starwidth), star[0]);
                GUI.Label(new Rect(Screen.width * 0.2f, starheight, starwidth, starwidth), star[1]);
            }
            if (finalscreen.starcount == 1)
            {
                GUI.Label(new Rect(Screen.width * 0.1f, starheight, starwidth, starwidth), star[0]);
                GUI.Label(new Rect(Screen.width * 0.15f, starheight, starwidth, starwidth), star[1]);
                GUI.Label(new Rect(Screen.width * 0.2f, starheight, starwidth, starwidth), star[1]);
            }
            if (finalscreen.starcount == 0)
            {
                GUI.Label(new Rect(Screen.width * 0.1f, starheight, starwidth, starwidth), star[1]);
                GUI.Label(new Rect(Screen.width * 0.15f, starheight, starwidth, starwidth), star[1]);
                GUI.Label(new Rect(Screen.width * 0.2f, starheight, starwidth, starwidth), star[1]);
            }
            GUI.skin = ski2;
            // GUI.Button is evaluated first, so the button is still drawn and eats the click while
            // the help menu is open, but the pause takes effect only when it is closed.
            if (GUI.Button(new Rect(0, Screen.height - pausebuttonheight, pausebuttonwidth, pausebuttonheight), soundonoff[0])
                && !helpscreen.displayhelpmenu)
            {
                timer = false;
                levelmenudisplay = true;
                raycast = false;
                Time.timeScale = 0f;
            }
        }
        // All three windows use id 0, so the flags are arranged to show only one at a time; the
        // pause menu clears displayhelpmenu below for that reason.
        if (levelmenudisplay)
        {
            GUI.skin = ski2;
            raycast = false;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menubg, ScaleMode.StretchToFill);
            // The "SH_ipad" profile flag selects a slightly smaller window, 45% by 55% of the
            // screen instead of 50% by 60%.
            if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_ipad") == 0)
                escapewindowfunRect = GUI.Window(0, new Rect(windowscreenx, windowscreeny, Mathf.Round(Screen.width * 0.5f), Mathf.Round(Screen.height * 0.6f)), id => escapewindowfun(), "");
            else escapewindowfunRect = GUI.Window(0, new Rect(windowscreenx, windowscreeny, Mathf.Round(Screen.width * 0.45f), Mathf.Round(Screen.height * 0.55f)), id => escapewindowfun(), "");
            helpscreen.displayhelpmenu = false;
        }
        // Requiring score <= 0 delays the end window until the score count-up has finished.
        if (endlevel && score <= 0)
        {
            if (!delayvar)
            {
                GUI.skin = ski2;
                guidisplay = false;
                raycast = false;
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menubg, ScaleMode.StretchToFill);
                // The y uses the previous call's window height. With a height of 768:
                // windowscreeny1 is 384 - 230.4 = 153.6, the window is 629.76 tall, and y settles
                // at 153.6 - 157.44 = -3.84. It is 153.6 on the very first call, when the rect is
                // still empty.
                windowfunRect = GUI.Window(0, new Rect(windowscreenx, windowscreeny1 - (windowfunRect.height * 0.25f), Screen.width * 0.65f, Screen.height * 0.82f), id => windowfun(), "");
            }
        }
        if (helpscreen.displayhelpmenu && !levelmenudisplay)
        {
            GUI.skin = ski2;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menubg, ScaleMode.StretchToFill);
            raycast = false;
            if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_ipad") == 0)
                helpwindowfunRect = GUI.Window(0, new Rect(windowscreenx, windowscreeny, Mathf.Round(Screen.width * 0.5f), Mathf.Round(Screen.height * 0.6f)), id => helpmenu(), "");
            else helpwindowfunRect = GUI.Window(0, new Rect(windowscreenx, windowscreeny, Mathf.Round(Screen.width * 0.45f), Mathf.Round(Screen.height * 0.55f)), id => helpmenu(), "");
        }
        GUI.skin = ski2;
        // alphavalue1 grows by 2 per second of repaints, so this fade-in branch lasts about 12.5
        // seconds.
        if (alphavalue1 < 25)
        {
            // SmoothStep clamps its t, and Time.time counts from game start, so the level name is
            // fully opaque after the first second of play.
            alphavalue = Mathf.SmoothStep(0, 1, Time.time);
			Color newcolor1 = GUI.color;
			newcolor1.a = alphavalue;
			GUI.color = newcolor1;
            if (Event.current.type == EventType.Repaint) alphavalue1 += 2 * Time.deltaTime;
        }
        else
        {
            // With Time.time past 1, SmoothStep(10, 0, t) returns 0, so after about 12.5 seconds
            // the level name vanishes at once rather than fading.
            alphavalue = Mathf.SmoothStep(10, 0, Time.time);
			Color newcolor2 = GUI.color;
			newcolor2.a = alphavalue;
            GUI.color = newcolor2;
        }
        // Drawn last, so it is the element that takes the alpha set just above.
        GUI.Label(new Rect(Screen.width * levelname1, Screen.height * levelname2, 700, 100), levelname);
	}

	public virtual void helpmenu()
	{
		// This local hides the field of the same name for the rest of the method.
		float openfeintwidth;
		if (!hiscorescreen) GUI.DrawTexture(new Rect(0, 0, helpwindowfunRect.height * 1.12f, helpwindowfunRect.height * 1.12f), escapeBG, ScaleMode.StretchToFill);
		else GUI.DrawTexture(new Rect(0, 0, helpwindowfunRect.height * 1.12f, helpwindowfunRect.height * 1.12f), escapeBG, ScaleMode.StretchToFill);
		GUI.skin = ski1;
		// The window's own screen position, scaled, is used as the label's offset inside the
		// window.
		GUI.Label(new Rect(helpwindowfunRect.x * escapelevelname1, helpwindowfunRect.y * escapelevelname2, 500, 100), levelname);
		// Left margin for the button column; the three buttons sit at 32.5%, 52.5% and 72.5% of
		// the window height.
		if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_ipad") == 0) openfeintwidth = helpwindowfunRect.width * 0.17f;
		else openfeintwidth = helpwindowfunRect.width * 0.22f;
		// Closes the help window, resumes time and clicks, and sets the help screen's display
		// flag.
		if (GUI.Button(new Rect(openfeintwidth, helpwindowfunRect.height * 0.325f, helpwindowfunRect.width * 0.6f, helpwindowfunRect.height * 0.2f), "Game"))
		{
			helpscreen.displayhelpmenu = false;
			raycast = true;
			helpscreen.display = true;
			Time.timeScale = 1f;
		}
		if (GUI.Button(new Rect(openfeintwidth, helpwindowfunRect.height * 0.525f, helpwindowfunRect.width * 0.6f, helpwindowfunRect.height * 0.2f), "Video"))
		{
		}
		// Resumes the same way, but sets buttonon instead of display.
		if (GUI.Button(new Rect(openfeintwidth, helpwindowfunRect.height * 0.725f, helpwindowfunRect.width * 0.6f, helpwindowfunRect.height * 0.2f), "Continue"))
		{
			Time.timeScale = 1f;
			raycast = true;
			helpscreen.displayhelpmenu = false;
			helpscreen.buttonon = true;
		}
	}

	public virtual void escapewindowfun()
	{
		openfeintwidth = escapewindowfunRect.width * 0.18f;
		float openfeintwidth1;
		// Same column layout as the help window, chosen by the "SH_ipad" flag.
		if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_ipad") == 0) openfeintwidth1 = escapewindowfunRect.width * 0.17f;
		else openfeintwidth1 = escapewindowfunRect.width * 0.22f;
		if (!hiscorescreen) GUI.DrawTexture(new Rect(0, 0, escapewindowfunRect.height * 1.12f, escapewindowfunRect.height * 1.12f), escapeBG, ScaleMode.StretchToFill);
		else GUI.DrawTexture(new Rect(0, 0, escapewindowfunRect.height * 1.12f, escapewindowfunRect.height * 1.12f), escapeBG, ScaleMode.StretchToFill);
		GUI.skin = ski1;
		GUI.Label(new Rect(escapewindowfunRect.x * escapelevelname1, escapewindowfunRect.y * escapelevelname2, 500, 100), levelname);
		// Time.timeScale is global and survives a scene load, so it is restored to 1 before
		// reloading, or the reloaded level would start frozen.
		if (GUI.Button(new Rect(openfeintwidth1, escapewindowfunRect.height * 0.325f, escapewindowfunRect.width * 0.6f, escapewindowfunRect.height * 0.2f), "Try Again"))
		{
			Time.timeScale = 1;
			MadLevelManager.MadLevel.ReloadCurrent();
		}
		// Undoes every change the pause button made: timer, time scale, click raycast and the menu
		// flag.
		if (GUI.Button(new Rect(openfeintwidth1, escapewindowfunRect.height * 0.525f, escapewindowfunRect.width * 0.6f, escapewindowfunRect.height * 0.2f), "Continue"))
		{
			timer = true;
			Time.timeScale = 1;
			helpscreen.buttonon = true;
			raycast = true;
			levelmenudisplay = false;
		}
		if (GUI.Button(new Rect(openfeintwidth1, escapewindowfunRect.height * 0.725f, escapewindowfunRect.width * 0.6f, escapewindowfunRect.height * 0.2f), "LevelSelect"))
		{
			Time.timeScale = 1;
			MadLevelManager.MadLevel.LoadLevelByName("LevelSelect");
		}
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so this wait does not finish while Time.timeScale is 0.
	/// </summary>
	public virtual IEnumerator delayfunction()
	{
		yield return new WaitForSeconds(0.5f);
		delayvar = true;
	}

	/// <summary>
	/// Runs on every GUI event while the end window is shown, so every profile write below repeats.
	/// The comparisons keep the stored values from changing after the first call.
	/// </summary>
	public virtual void windowfun()
	{
		openfeintwidth = windowfunRect.width * 0.17f;
		float starwidth1 = windowfunRect.width * 0.09f;
		// windowfunRect.y is slightly negative (about -3.84 at height 768), so these negative
		// multipliers give positive offsets, about 307 px and 403 px.
		float preloadstar = windowfunRect.y * -80;
		float preloadstar1 = windowfunRect.y * -105;
		// Compares the final total, shown score plus final bonus, against the per-level stored
		// high score. Once it is written, later calls find the values equal and write nothing
		// more.
		if (displayscore + tempbonuspoint > MadLevelManager.MadLevelProfile.GetProfileInteger("SH_" + MadLevelManager.MadLevel.currentLevelName + "_hiscore"))
		{
			MadLevelManager.MadLevelProfile.SetProfileInteger("SH_" + MadLevelManager.MadLevel.currentLevelName + "_hiscore", displayscore + tempbonuspoint);
			hiscorescreen = true;
		}
		// Sets per-level star flags cumulatively, so three stars sets all three flags.
		if (finalscreen.starcount >= 1) MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_1", true);
		if (finalscreen.starcount >= 2) MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_2", true);
		if (finalscreen.starcount >= 3) MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_3", true);
		if (!hiscorescreen) GUI.DrawTexture(new Rect(0, 0, windowfunRect.width * 0.8f, windowfunRect.width * 0.8f), finalmenubg[0], ScaleMode.StretchToFill);
		else GUI.DrawTexture(new Rect(0, 0, windowfunRect.width * 0.8f, windowfunRect.width * 0.8f), finalmenubg[1], ScaleMode.StretchToFill);
		GUI.skin = ski1;
		// Writes 5 to the next level's key only when it reads 0, so a value already stored there
		// is kept.
		if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_" + nextlevelname) == 0) MadLevelManager.MadLevelProfile.SetProfileInteger("SH_" + nextlevelname, 5);
		// A stored 5 is replaced by the star count, or by 4 for zero stars. Otherwise the star
		// count is written only when it is greater than the stored value, so a stored 2 followed
		// by a 1-star run stays 2.
		if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_Level" + curname) == 5) if (finalscreen.starcount != 0) MadLevelManager.MadLevelProfile.SetProfileInteger("SH_Level" + curname, finalscreen.starcount); else MadLevelManager.MadLevelProfile.SetProfileInteger("SH_Level" + curname, 4);
        else if (finalscreen.starcount > MadLevelManager.MadLevelProfile.GetProfileInteger("SH_Level" + curname)) if (finalscreen.starcount != 0) MadLevelManager.MadLevelProfile.SetProfileInteger("SH_Level" + curname, finalscreen.starcount); else MadLevelManager.MadLevelProfile.SetProfileInteger("SH_Level" + curname, 4);
        // Writes 1 to the profile key named by nextchapter.
        if (setnextchapter) MadLevelManager.MadLevelProfile.SetProfileInteger(nextchapter, 1);
        // When the countdown ends, displaybonus snaps to the exact final bonus, which discards any
        // rounding overshoot from the steps below.
        if (bonuspoint <= 0)
        {
            bonuspoint = 0;
            displaybonus = tempbonuspoint;
        }
        // Moves about 1000 points per second from bonuspoint to displaybonus; a 500 bonus at 60
        // frames per second takes about 30 frames of roughly 17 points.
        if (bonuspoint > 0 && Event.current.type == EventType.Repaint)
        {
            bonuspoint -= Mathf.RoundToInt(Time.deltaTime * 1000);
            displaybonus += Mathf.RoundToInt(Time.deltaTime * 1000);
        }
        float displayscore1 = displayscore + displaybonus;
        GUI.Label(new Rect(windowfunRect.x * 0.2f, windowfunRect.y * -65, 500, 100), "Score : " + displayscore1);
        if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_ipad") == 0) GUI.Label(new Rect(windowfunRect.x * 0.2f, windowfunRect.y * -93, 500, 100), "Hi-Score : " + MadLevelManager.MadLevelProfile.GetProfileInteger("SH_" + MadLevelManager.MadLevel.currentLevelName + "_hiscore"));
        else GUI.Label(new Rect(windowfunRect.x * 0.2f, windowfunRect.y * -85, 500, 100), "Hi-Score : " + MadLevelManager.MadLevelProfile.GetProfileInteger("SH_" + MadLevelManager.MadLevel.currentLevelName + "_hiscore"));
        GUI.Label(new Rect(windowfunRect.x * 0.2f, windowfunRect.y * -45, 500, 600), "Bonus : " + displaybonus);
        GUI.skin = ski2;
        // The three empty-text buttons on one row are next/finish, retry and level select, drawn
        // by the skin.
        if (GUI.Button(new Rect(windowfunRect.x * 0.22f, windowfunRect.y * -16.7f, windowfunRect.width * 0.15f, windowfunRect.width * 0.15f), string.Empty))
        {
            // When nexleve is false, the button instead sets the "SH_credits" and
            // "SH_chapter4screen" profile values and returns to level select.
            if (nexleve)
            {
                Time.timeScale = 1;
                MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
                MadLevelManager.MadLevel.LoadNext();
            }
            else
            {
                MadLevelManager.MadLevelProfile.SetProfileInteger("SH_credits", 1);
                MadLevelManager.MadLevelProfile.SetProfileInteger("SH_chapter4screen", 0);
                MadLevelManager.MadLevel.LoadLevelByName("LevelSelect");
            }
        }
        if (GUI.Button(new Rect(windowfunRect.x * 0.85f, windowfunRect.y * -16.7f, windowfunRect.width * 0.15f, windowfunRect.width * 0.15f), string.Empty))
        {

            Time.timeScale = 1;
            MadLevelManager.MadLevel.ReloadCurrent();
        }
        if (GUI.Button(new Rect(windowfunRect.x * 1.5f, windowfunRect.y * -16.7f, windowfunRect.width * 0.15f, windowfunRect.width * 0.15f), string.Empty))
        {
            Time.timeScale = 1;
            MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
            MadLevelManager.MadLevel.LoadLevelByName("LevelSelect");
        }
        // Both layouts draw the same title; the "SH_ipad" branch only raises the two star rows, to
        // -75 and -95 times y.
        if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_ipad") == 0)
        {
            GUI.skin = ski1;
            GUI.Label(new Rect(windowfunRect.x * 0.28f, windowfunRect.y * -117, 500, 100), "Level Complete");
        }
        else
        {
            GUI.skin = ski1;
            GUI.Label(new Rect(windowfunRect.x * 0.28f, windowfunRect.y * -117, 500, 100), "Level Complete");
            preloadstar1 = windowfunRect.y * -95;
            preloadstar = windowfunRect.y * -75;
        }
        GUI.skin = ski2;
        // The upper row shows this run's stars, with the same pattern as the HUD.
        if (finalscreen.starcount == 3)
        {
            GUI.Label(new Rect(windowfunRect.x * 0.7f, preloadstar, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 0.9f, preloadstar, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 1.1f, preloadstar, starwidth1, starwidth1), star[0]);
        }
        if (finalscreen.starcount == 2)
        {
            GUI.Label(new Rect(windowfunRect.x * 0.7f, preloadstar, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 0.9f, preloadstar, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 1.1f, preloadstar, starwidth1, starwidth1), star[1]);
        }
        if (finalscreen.starcount == 1)
        {
            GUI.Label(new Rect(windowfunRect.x * 0.7f, preloadstar, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 0.9f, preloadstar, starwidth1, starwidth1), star[1]);
            GUI.Label(new Rect(windowfunRect.x * 1.1f, preloadstar, starwidth1, starwidth1), star[1]);
        }
        if (finalscreen.starcount == 0)
        {
            GUI.Label(new Rect(windowfunRect.x * 0.7f, preloadstar, starwidth1, starwidth1), star[1]);
            GUI.Label(new Rect(windowfunRect.x * 0.9f, preloadstar, starwidth1, starwidth1), star[1]);
            GUI.Label(new Rect(windowfunRect.x * 1.1f, preloadstar, starwidth1, starwidth1), star[1]);
        }
        // The lower row shows the stored "_hiscore_star" value; a stored value outside 0 to 3
        // draws no stars.
        if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_" + MadLevelManager.MadLevel.currentLevelName + "_hiscore_star") == 3)
        {
            GUI.Label(new Rect(windowfunRect.x * 0.7f, preloadstar1, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 0.9f, preloadstar1, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 1.1f, preloadstar1, starwidth1, starwidth1), star[0]);
        }
        if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_" + MadLevelManager.MadLevel.currentLevelName + "_hiscore_star") == 2)
        {
            GUI.Label(new Rect(windowfunRect.x * 0.7f, preloadstar1, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 0.9f, preloadstar1, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 1.1f, preloadstar1, starwidth1, starwidth1), star[1]);
        }
        if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_" + MadLevelManager.MadLevel.currentLevelName + "_hiscore_star") == 1)
        {
            GUI.Label(new Rect(windowfunRect.x * 0.7f, preloadstar1, starwidth1, starwidth1), star[0]);
            GUI.Label(new Rect(windowfunRect.x * 0.9f, preloadstar1, starwidth1, starwidth1), star[1]);
            GUI.Label(new Rect(windowfunRect.x * 1.1f, preloadstar1, starwidth1, starwidth1), star[1]);
        }
        if (MadLevelManager.MadLevelProfile.GetProfileInteger("SH_" + MadLevelManager.MadLevel.currentLevelName + "_hiscore_star") == 0)
        {
            GUI.Label(new Rect(windowfunRect.x * 0.7f, preloadstar1, starwidth1, starwidth1), star[1]);
            GUI.Label(new Rect(windowfunRect.x * 0.9f, preloadstar1, starwidth1, starwidth1), star[1]);
            GUI.Label(new Rect(windowfunRect.x * 1.1f, preloadstar1, starwidth1, starwidth1), star[1]);
        }
    }

	/// <summary>
	/// The 0.0001-second threshold is passed on almost every call, so score moves 100 per repaint;
	/// 1000 points take ten frames.
	/// </summary>
	public virtual void animscorefun()
	{
		wait += Time.deltaTime;
		if (wait > 0.0001f)
		{
			wait = 0;
			displayscore += 100;
			score -= 100;
			if (score <= 0) score = 0;
		}
	}

	/// <summary>
	/// Records the mouse position every frame, but raycasts only while raycast is true and the left
	/// button went down this frame.
	/// </summary>
	public virtual IEnumerator Main()
	{
		for (; ; )
		{
			RaycastHit hitt;
			mousepos = Input.mousePosition;
			if (raycast)
			{
				if (Input.GetMouseButtonDown(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Only colliders within 600 units of the main camera along the click ray
					// count.
					if (Physics.Raycast(ray, out hitt, 600))
					{
						// Both name checks run against the same hit, so a click can satisfy either
						// rule.
						if (hitt.collider.gameObject.name == @object && dont)
						{
							Destroy(hitt.collider.gameObject);
							audio.PlayOneShot(disappear);
						}
						if (destroyjail && hitt.collider.gameObject.name == object1 && dont)
						{
							Destroy(hitt.collider.gameObject);
							// The 1000 points go into score, and OnGUI counts them into
							// displayscore.
							score += 1000;
						}
					}
				}
				if (!Input.GetMouseButtonDown(0)) ones = true;
			}
			yield return null;
		}
	}

}
