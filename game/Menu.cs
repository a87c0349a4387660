/*
 * Draws a main menu with Unity's immediate-mode GUI: a background, a quit dialog, a settings
 * dialog and a level-select grid, each laid out as fractions of SW and SH. Music and sound choices
 * are kept in PlayerPrefs as the strings "True" or "False". Start normalizes them, OnGUI writes
 * them when a toggle is clicked, and Update reads MusicOn every frame to switch SoundObject and
 * pause the AudioListener. Levels 2 to 8 unlock once the saved "Dollars" integer reaches a
 * threshold that rises by 500 per level. Clicking a locked level shows a panel with the required
 * amount for three seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Menu : MonoBehaviour
{
	public Texture settingClose;
	public Texture settingDialog;
	public bool isSetting;
	private bool isCLicked;
	public Texture musicOnText;
	public Texture musicOffText;
	public Texture texSoundOn;
	public Texture texSoundOff;
	public Texture texNo;
	public Texture texYes;
	public Texture texQuit;
	public Texture BG;
	
	
	public Texture2D Needle;
	public Texture OBar;
	public Texture RBar;
	public Texture2D Point;
	public Texture Music;
	public Texture Sound;
	public float MVol = 0.5f;
	public float SVol = 0.5f;
	public Texture slider;
	public Texture InerSlider;
	Texture soundPop;
	public Texture closebuttondialog;
	public GUISkin mySkin;
	/// <summary>
	/// Screen size in pixels, refreshed in Start; every Rect below scales these, so a resolution
	/// change after Start is not picked up.
	/// </summary>
	float SW = Screen.width, SH = Screen.height;
	bool soundSetting;
	public bool isQuit;
	/// <summary>
	/// Maps onto the component's enabled flag, so setting it false stops Unity calling Update and
	/// OnGUI on this menu.
	/// </summary>
	public bool isOpen { get { return enabled; } set { enabled = value; } }
	bool istexTryMe = true;
	public bool ExitChk;
	
	public AudioClip buttonClick;
	public bool closeDialog = true;
	public float timing;

	public	float Speed;
	public	float TopSpeed = 200;
	public	float SpeedFactor ;
	public	float RotAngle = -30;
	public	AudioClip  EngineSound;
	public	float pitch;
	public	bool increment = true;
	public	bool decrement = true;
	public	bool startMeter = true;
	public GUIStyle FontSize;
	public Font FontType;
	public Texture title;
	public float tilteWidth = 1f;
	public Texture LevelsBg;
	public bool LevelsBool;
	
	/// <summary>
	/// Recomputed from the saved Dollars balance on every OnGUI pass while the level grid is shown,
	/// so they always follow the current value.
	/// </summary>
	bool Level2Bool,Level3Bool,Level4Bool,Level5Bool,Level6Bool,Level7Bool,Level8Bool;
	public Texture LockedTexture;
	
	/// <summary>
	/// Each flag selects one locked-level panel; OnGUI tests them in order, so the first true flag
	/// decides which amount is shown.
	/// </summary>
	bool LockedBool,LockedBool1,LockedBool2,LockedBool3,LockedBool4,LockedBool5,LockedBool6;
	
	public AudioClip Button_Clicked;
	public GameObject SoundObject;
	
	bool button_bool;
	// Use this for initialization
	void Start()
	{
		// Lets the Play button's click sound play only on its first press after this scene starts.
		button_bool=true;
		// Starts inactive; Update activates it on the first frame if MusicOn is "True".
		SoundObject.SetActive(false);
		
		LockedBool=false;
		LockedBool1=false;
		LockedBool2=false;
		LockedBool3=false;
		LockedBool4=false;
		LockedBool5=false;
		LockedBool6=false;
		
		Level2Bool=false;
		Level3Bool=false;
		Level4Bool=false;
		Level5Bool=false;
		Level6Bool=false;
		Level7Bool=false;
		Level8Bool=false;
		LevelsBool=false;
		
		
		// Font size is 5% of SW, e.g. 1280 px wide gives 64.
		FontSize.fontSize=(int)(SW*0.05f);
		FontSize.normal.textColor=Color.green;
		FontSize.font=FontType;

		SW = Screen.width;
		SH = Screen.height;
		// Restores normal time flow for the menu, whatever timeScale was on entering the scene.
		Time.timeScale=1;
		// Only an exact "False" is kept; a missing key, which GetString returns as an empty
		// string, or any other value becomes "True", so music defaults to on.
		if(PlayerPrefs.GetString("MusicOn")=="False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
			
		}else{
			
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
			
		}
		
		// Same normalization for SoundOn: anything except "False" becomes "True".
		if(PlayerPrefs.GetString("SoundOn")=="False"){
			PlayerPrefs.SetString("SoundOn","False");
			
			PlayerPrefs.Save();
			
		}
		else{
			PlayerPrefs.SetString("SoundOn","True");
			
			PlayerPrefs.Save();
		}

		// Fills soundPop and closebuttondialog from the Resources textures "pop up" and "close";
		// each stays null if the asset is not found.
		LoadMyResources();
	}


	
	

	// Update is called once per frame
	void Update()
	{
		// Polled every frame, so a toggle changed in the settings dialog takes effect on the next
		// frame.
		if(PlayerPrefs.GetString("MusicOn")=="True")
			SoundObject.SetActive(true);
		else
			SoundObject.SetActive(false);
		
		// Caps timing at 10; values at or below 10 are left as they are.
		if(timing <= 10) {}
		else
		timing = 10;
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape opens or closes the quit dialog, but is ignored while the settings dialog is
			// open.
			if(!isSetting)
			isQuit=!isQuit;
		}
		
		// Pausing the listener halts all audio routed through it, not only the music object.
		if(PlayerPrefs.GetString("MusicOn")=="True")
		AudioListener.pause=false;
		
		if(PlayerPrefs.GetString("MusicOn")=="False")
		AudioListener.pause=true;
	}

	
	void OnGUI()
	{
		GUI.skin = mySkin;
		// Drawn first on every GUI pass so everything after it overlays the background.
		GUI.DrawTexture(new Rect(0,0,SW,SH),BG);
	
	
		// Exactly one of three screens is drawn: quit takes precedence over settings, and the main
		// screen is shown only when neither is active.
		if (isQuit)
		{
			
			// Silences output while the quit dialog is up; the main-screen branch sets it back to
			// 1.
			AudioListener.volume=0;
			GUI.DrawTexture(new Rect(SW * 0.19f,SH * 0.25f,SW * 0.6f, SH * 0.45f), texQuit);
			// Buttons carry no text; the skin's custom style at each index supplies the image.
			// Style 16 confirms quitting, style 17 cancels.
			if (GUI.Button(new Rect(SW * 0.28f, SH * 0.45f, SW * 0.1f, SH * 0.05f), string.Empty,mySkin.customStyles[16]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
				audio.PlayOneShot(Button_Clicked,2);
				
				Application.Quit();
			}
			if (GUI.Button(new Rect(SW * 0.55f, SH * 0.45f, SW * 0.1f, SH * 0.05f), string.Empty,mySkin.customStyles[17]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
				audio.PlayOneShot(Button_Clicked,2);
				
				isQuit = false;
			}
		}
		
		else if (isSetting == true && isQuit == false)
		{
			
			GUI.DrawTexture(new Rect(SW * 0.19f, SH * 0.22f, SW * 0.6f, SH * 0.55f), settingDialog);
			
			
			// Style 3 is drawn when the setting is on and style 4 when it is off; a click flips
			// the saved string and saves at once.
			if(PlayerPrefs.GetString("MusicOn")=="True")
			{
				if (GUI.Button(new Rect(SW * 0.52f, SH * 0.52f, SW * 0.03f, SH * 0.05f), string.Empty,mySkin.customStyles[3]))
				{	
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
				}
			}
			else
			{
				if (GUI.Button(new Rect(SW * 0.52f, SH * 0.52f, SW * 0.03f, SH * 0.05f), string.Empty,mySkin.customStyles[4]))
				{
					PlayerPrefs.SetString("MusicOn","True");
					PlayerPrefs.Save();
				}
				
			}
						
			if(PlayerPrefs.GetString("SoundOn")=="True")
			{
				if (GUI.Button(new Rect(SW * 0.52f, SH * 0.42f, SW * 0.03f, SH * 0.05f), string.Empty, mySkin.customStyles[3]))
				{
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
				}
			}
			else
			{
				if (GUI.Button(new Rect(SW * 0.52f, SH * 0.42f, SW * 0.03f, SH * 0.05f), string.Empty, mySkin.customStyles[4]))
				{
					PlayerPrefs.SetString("SoundOn","True");
					
					PlayerPrefs.Save();
				}
				
			}
			// Closing the settings dialog returns to the main screen on the next GUI pass.
			if (GUI.Button(new Rect(SW * 0.65f, SH * 0.65f, SW * 0.1f, SH * 0.04f), string.Empty,mySkin.customStyles[33]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
				audio.PlayOneShot(Button_Clicked,2);
				
				isSetting = false;
				
			}
				
		}
		
		else
		{
			AudioListener.volume=1;
			
			// Decreases by 0.002 per OnGUI call and wraps back to 1 once it drops below -1, e.g.
			// 1000 calls take it from 1 to -1. OnGUI can run more than once per frame, so the rate
			// follows GUI events rather than time.
			tilteWidth-=0.002f;
			if(tilteWidth >= -1){}
			else
			tilteWidth = 1;
		
			// The level-select screen replaces the background drawn at the top of OnGUI.
			if(LevelsBool)
				GUI.DrawTexture(new Rect(0,0,SW,SH),LevelsBg);
			else
			GUI.DrawTexture(new Rect(0,0,SW,SH),BG);

			if(!LevelsBool)
			{
				// Opens the settings dialog. It is only reachable from the main screen, so
				// settings and level select are not open together through this button.
				if (GUI.Button(new Rect(SW * 0.41f, SH * 0.898f, SW * 0.18f, SH * 0.055f), string.Empty,mySkin.customStyles[1]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
						audio.PlayOneShot(Button_Clicked,2);
					
					isSetting = true;
				
				}
				if (GUI.Button(new Rect(SW * 0.715f, SH * 0.895f, SW * 0.23f, SH * 0.055f), string.Empty,mySkin.customStyles[2]))
				{	
					if(PlayerPrefs.GetString("SoundOn")=="True")
						audio.PlayOneShot(Button_Clicked,2);
				
					// Opens an external store page in the system browser.
					Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en");
				}
				if(GUI.Button(new Rect(SW * 0.7f, SH * 0.18f, SW * 0.13f, SH * 0.15f), string.Empty,mySkin.customStyles[21]))
				{
					
				}
				
				// The Play button switches to the level grid; button_bool keeps its click sound to
				// the first press.
				if (GUI.Button(new Rect(SW * 0.06f, SH * 0.895f, SW * 0.2f, SH * 0.06f), string.Empty,mySkin.customStyles[0]))
				{	
					if(PlayerPrefs.GetString("SoundOn")=="True" && button_bool==true)
					{
						audio.PlayOneShot(Button_Clicked,2);
						button_bool=false;
					}
				
					LevelsBool=true;
				}
			}
		}
		
		
		
		// to select levels
		if(LevelsBool && !isQuit)
		{
		
			// level 1
			if (GUI.Button(new Rect(SW * 0.12f, SH * 0.4f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[22]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
				
				// Load starts the device activity indicator; LoadLevel then switches to build
				// scene index 1, and each later button loads the index matching its level number.
				StartCoroutine(Load());
				Application.LoadLevel(1);
			}
			// level 2

			if(PlayerPrefs.GetInt("Dollars")>=500)
			{
				
				Level2Bool=true;
			}
			else
			{
				Level2Bool=false;
			}
			
			if(Level2Bool)
			{
				if (GUI.Button(new Rect(SW * 0.32f, SH * 0.4f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[23]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					StartCoroutine(Load());
					Application.LoadLevel(2);
				}
			}
			else
			{
				// Style 30 draws the locked button. A click raises this level's flag, and the
				// Invoke schedules DisableLockedTexture to hide the panel three seconds later.
				if (GUI.Button(new Rect(SW * 0.32f, SH * 0.4f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[30]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					LockedBool=true;
				 	Invoke("DisableLockedTexture",3);
				}
			}
			
			
			//level 3
			if(PlayerPrefs.GetInt("Dollars")>=1000)
			{
				
				Level3Bool=true;
			}
			else
			{
				Level3Bool=false;
			}
			
			if(Level3Bool)
			{
				if (GUI.Button(new Rect(SW * 0.52f, SH * 0.4f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[24]))
				{
					
					if(PlayerPrefs.GetString("SoundOn")=="True")
						audio.PlayOneShot(Button_Clicked,2);

					StartCoroutine(Load());
					Application.LoadLevel(3);
				}
			}
			else
			{
				if (GUI.Button(new Rect(SW * 0.52f, SH * 0.4f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[30]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					LockedBool1=true;
				 	Invoke("DisableLockedTexture",3);
				}
			}
			
			
			// level 4
			
			if(PlayerPrefs.GetInt("Dollars")>=1500)
			{
				
				Level4Bool=true;
			}
			else
			{
				Level4Bool=false;
			}
			
			if(Level4Bool)
			{
				if (GUI.Button(new Rect(SW * 0.72f, SH * 0.4f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[25]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					StartCoroutine(Load());
					Application.LoadLevel(4);
				}
			}
			else{
				if (GUI.Button(new Rect(SW * 0.72f, SH * 0.4f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[30]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					LockedBool2=true;
				 	Invoke("DisableLockedTexture",3);
				}
			}
			
			// level 5
			if(PlayerPrefs.GetInt("Dollars")>=2000)
			{
				
				Level5Bool=true;
			}
			else
			{
				Level5Bool=false;
			}
			
			if(Level5Bool)
			{
				if (GUI.Button(new Rect(SW * 0.12f, SH * 0.6f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[26]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					StartCoroutine(Load());
					Application.LoadLevel(5);
				}
			}
			else
			{
				if (GUI.Button(new Rect(SW * 0.12f, SH * 0.6f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[30]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					LockedBool3=true;
				 	Invoke("DisableLockedTexture",3);
				}
			}
			
			
			//level 6
			if(PlayerPrefs.GetInt("Dollars")>=2500)
			{
				
				Level6Bool=true;
			}
			else
			{
				Level6Bool=false;
			}
			
			if(Level6Bool)
			{
				if (GUI.Button(new Rect(SW * 0.32f, SH * 0.6f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[27]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					StartCoroutine(Load());
					Application.LoadLevel(6);
				}
			}
			else
			{
				if (GUI.Button(new Rect(SW * 0.32f, SH * 0.6f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[30]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					LockedBool4=true;
				 	Invoke("DisableLockedTexture",3);
				}
			}
			
			
			
			//Level 7
			if(PlayerPrefs.GetInt("Dollars")>=3000)
			{
				
				Level7Bool=true;
			}
			else
			{
				Level7Bool=false;
			}
			
			if(Level7Bool)
			{
				if (GUI.Button(new Rect(SW * 0.52f, SH * 0.6f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[28]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					StartCoroutine(Load());
					Application.LoadLevel(7);
				}
			}
			else
			{
				if (GUI.Button(new Rect(SW * 0.52f, SH * 0.6f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[30]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					LockedBool5=true;
				 	Invoke("DisableLockedTexture",3);
				}
			}
			
			
			//Level 8
			if(PlayerPrefs.GetInt("Dollars")>=3500)
			{
				
				Level8Bool=true;
			}
			else
			{
				Level8Bool=false;
			}
			
			if(Level8Bool)
			{
				
				
				if (GUI.Button(new Rect(SW * 0.72f, SH * 0.6f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[29]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
				
					StartCoroutine(Load());
					Application.LoadLevel(8);
				}
			}
			else{
				if (GUI.Button(new Rect(SW * 0.72f, SH * 0.6f, SW * 0.15f, SH * 0.1f), string.Empty,mySkin.customStyles[30]))
				{
					if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
					
					LockedBool6=true;
				 	Invoke("DisableLockedTexture",3);
				}
			}
			
			
			// The back button leaves the grid and hides any locked panel at once, instead of
			// waiting for the scheduled clear.
			if (GUI.Button(new Rect(SW * 0.77f, SH * 0.8f, SW * 0.14f, SH * 0.05f), string.Empty,mySkin.customStyles[33]))
			{
				
				if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(Button_Clicked,2);
				
				LevelsBool=	false;
				DisableLockedTexture();
			}
			
			if(LockedBool)
			{
				GUI.DrawTexture(new Rect(SW * 0.2f,SH * 0.3f, SW * 0.5f, SH * 0.4f), LockedTexture);
				// The amount shown is a literal that repeats the Dollars threshold tested above,
				// so changing a threshold needs both edits.
				GUI.Label(new Rect(SW * 0.34f,SH * 0.4695f, SW * 0.1f, SH * 0.06f),"500", mySkin.customStyles[32]);
			}
			else if(LockedBool1)
			{
				GUI.DrawTexture(new Rect(SW * 0.2f,SH * 0.3f, SW * 0.5f, SH * 0.4f), LockedTexture);
				GUI.Label(new Rect(SW * 0.34f,SH * 0.4695f, SW * 0.1f, SH * 0.06f),"1000", mySkin.customStyles[32]);
			}
			else if(LockedBool2)
			{
				GUI.DrawTexture(new Rect(SW * 0.2f,SH * 0.3f, SW * 0.5f, SH * 0.4f), LockedTexture);
				GUI.Label(new Rect(SW * 0.34f,SH * 0.4695f, SW * 0.1f, SH * 0.06f),"1500", mySkin.customStyles[32]);
			}
			else if(LockedBool3)
			{
				GUI.DrawTexture(new Rect(SW * 0.2f,SH * 0.3f, SW * 0.5f, SH * 0.4f), LockedTexture);
				GUI.Label(new Rect(SW * 0.34f,SH * 0.4695f, SW * 0.1f, SH * 0.06f),"2000", mySkin.customStyles[32]);
			}
			else if(LockedBool4)
			{
				GUI.DrawTexture(new Rect(SW * 0.2f,SH * 0.3f, SW * 0.5f, SH * 0.4f), LockedTexture);
				GUI.Label(new Rect(SW * 0.34f,SH * 0.4695f, SW * 0.1f, SH * 0.06f),"2500", mySkin.customStyles[32]);
			}
			else if(LockedBool5)
			{
				GUI.DrawTexture(new Rect(SW * 0.2f,SH * 0.3f, SW * 0.5f, SH * 0.4f), LockedTexture);
				GUI.Label(new Rect(SW * 0.34f,SH * 0.4695f, SW * 0.1f, SH * 0.06f),"3000", mySkin.customStyles[32]);
			}
			else if(LockedBool6)
			{
				GUI.DrawTexture(new Rect(SW * 0.2f,SH * 0.3f, SW * 0.5f, SH * 0.4f), LockedTexture);
				GUI.Label(new Rect(SW * 0.34f,SH * 0.4695f, SW * 0.1f, SH * 0.06f),"3500", mySkin.customStyles[32]);
			}
		}
		
		
	}
	/// <summary>
	/// Clears every locked-panel flag. Invoke calls it by its string name, so renaming the method
	/// requires updating those calls.
	/// </summary>
	public void DisableLockedTexture()
	{
		LockedBool=false;
		LockedBool1=false;
		LockedBool2=false;
		LockedBool3=false;
		LockedBool4=false;
		LockedBool5=false;
		LockedBool6=false;
	}
	
	public void LoadMyResources()
	{
		// Resources.Load looks the asset up by path under a Resources folder; the cast to Texture
		// yields null when nothing is found.
		soundPop = (Texture)Resources.Load("pop up", typeof(Texture));
		closebuttondialog = (Texture)Resources.Load("close", typeof(Texture));
	
	}

/// <summary>
/// Sets the large Android indicator style, starts the handheld activity indicator, then yields once
/// with a zero-second wait and ends.
/// </summary>
public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0);
	}
}
