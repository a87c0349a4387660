/*
 * Shows the main menu over a splash image: a speedometer whose needle sweeps up and back while the
 * engine pitch rises and falls, a quit confirmation raised by Escape, and buttons that open a
 * store link or load scene 1. Start stores the MusicOn and SoundOn preferences as the strings
 * "True" or "False". Update reads MusicOn every frame to pause or resume the audio listener. OnGUI
 * both draws and advances the sweep, so the needle moves a step per GUI call rather than per
 * second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu1 : MonoBehaviour {
	public Texture settingClose;
	public Texture spalsh;
	public Texture settingDialog;
	bool isSetting;
	bool isCLicked;
	public Texture musicOnText;
	public Texture musicOffText;
	public Texture texSoundOn;
	public Texture texSoundOff;
	public Texture texNo;
	public Texture texYes;
	public Texture texQuit;
	public Texture BG;
	public Texture2D SM;
	public Texture2D Needle;
	public Texture OBar;
	public Texture RBar;
	public Texture2D Point;
	Texture soundPop;
	public Texture closebuttondialog;
	public GUISkin mySkin;
	/// <summary>
	/// Captured once when the component is created, so every layout rectangle uses the resolution
	/// at that moment; the font in Start is 5% of this width, e.g. 1280 pixels gives size 64.
	/// </summary>
	float SW=(Screen.width);
	float SH=(Screen.height);
	bool soundSetting;
	[System.NonSerialized]
	public static bool isQuit;
	bool istexTryMe=true;
	public AudioClip buttonClick;
	public bool closeDialog=true;
	public float timing;
	public float Speed;
	public float TopSpeed=200;
	public float SpeedFactor;
	public float RotAngle;
	public AudioClip EngineSound;
	public float pitch;
	public bool increment=true;
	public bool decrement=true;
	/// <summary>
	/// Stays true until the first peak, which keeps the downward branch in OnGUI idle during the
	/// needle's first climb.
	/// </summary>
	public bool startMeter =true;
	public GUIStyle FontSize;
	public Font FontType;
	
	public void Start () 
	{
	FontSize.fontSize=(int)(SW*0.05f);
	FontSize.normal.textColor=Color.green;
	FontSize.font=FontType;
		if (!PlayerPrefs.HasKey ("MusicOn"))
			PlayerPrefs.SetInt("MusicOn",1);
		Time.timeScale = 1;
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
		} else {
		
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}
		
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}
		
		LoadMyResources ();
		
		
		
	}
	
	public void Update () 
	{
		Speed=Time.deltaTime*1000;
		if(timing>10)
		timing=10;
		
		if(Input.GetKeyDown(KeyCode.Escape))
		isQuit=true;
		
		
	
		if (PlayerPrefs.GetString ("MusicOn") == "True")
		
		AudioListener.pause=false;
		 
		if (PlayerPrefs.GetString ("MusicOn") == "False") 
			AudioListener.pause=true;
	
	}
	
	public void OnGUI()
	{
		
		GUI.DrawTexture(new Rect(0,0, SW,SH),spalsh);
		GUI.skin=mySkin;
				
		// While the quit dialog is up, only the splash and the dialog are drawn; the meter,
		// buttons and needle all sit inside the else branch.
		if(isQuit==true)
		{
			print ("pressed");
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.3f, SW*0.5f, SH*0.421f),texQuit);
			
		if(GUI.Button(new Rect(SW*0.27f,SH*0.618f,SH*0.125f,SH*0.065f),texYes))
			{
				
				Application.Quit();
			}
		if(GUI.Button(new Rect(SW*0.65f,SH*0.62f,SH*0.125f,SH*0.065f),texNo))
			{
				isQuit=false;
			}
			print ("Yes button clicked");
			}
						 else{
		if(isSetting==true)
		{
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.3f, SW*0.5f, SH*0.421f),settingDialog);
		}
		
		else
		{
						GUI.DrawTexture(new Rect(0,0,SW,SH),BG);
						GUI.DrawTexture(new Rect(SW*0.1f,SH*0.2f, SW*0.28f,SH*0.4f),SM);
						// Shows RotAngle divided by 1.2 and rounded, so the peak angle 250.25
						// reads as 209 K/H.
						GUI.Label(new Rect(SW*0.81f,SH*0.43f,SW*0.3f,SH*0.4f),Mathf.Round(RotAngle/1.2f).ToString() + " K/H",FontSize);

						
						
						if(increment)
						{
							RotAngle+=0.25f;
							pitch+=0.0025f;
						}
						// RotAngle rises by 0.25 from 0, so it first exceeds 250 at 250.25; the
						// same call then drops it by 0.5 to 249.75, and it keeps falling until it
						// reaches 0, where increment resumes.
						if(RotAngle>250)
						{
							increment=false;
							decrement=true;
							 startMeter=false;
						}
						
						if(decrement&&!startMeter)
						{
							RotAngle-=0.5f;  
							pitch-=0.005f;
							if(RotAngle<=0)
							{
								decrement=false;
								increment=true;
							}
						}
						}
	// Pitch gains 0.0025 per step up and loses 0.005 per step down, and is held between 0.5 and 3
	// before it is written to the attached audio source.
	if(pitch>3)
			pitch=3;
	if(pitch<0.5f)
			pitch=0.5f;
				
	audio.pitch=pitch;	
		
		// Ten bar segments spaced 4% of the width apart light up in turn: seven OBar segments at
		// thresholds 0 to 180 in steps of 30, then three RBar segments above 210, 230 and 245.
		if(RotAngle>0)
		{
			GUI.DrawTexture(new Rect(SW*0.405f,SH*0.395f,SW*0.030f,SH*0.13f),OBar);
			}
		if(RotAngle>30)
		{
			GUI.DrawTexture(new Rect(SW*0.445f, SH*0.395f,SW*0.030f,SH*0.13f),OBar);
			}
		if(RotAngle>60)
		{
			GUI.DrawTexture(new Rect(SW*0.485f, SH*0.395f,SW*0.030f,SH*0.13f),OBar);
			}
		if(RotAngle>90)
		{
			GUI.DrawTexture(new Rect(SW*0.525f, SH*0.395f,SW*0.030f,SH*0.13f),OBar);
			}
		if(RotAngle>120)
		{
			GUI.DrawTexture(new Rect(SW*0.565f, SH*0.395f,SW*0.030f,SH*0.13f),OBar);
		}
		if(RotAngle>150)
		{
			GUI.DrawTexture(new Rect(SW*0.605f, SH*0.395f,SW*0.030f,SH*0.13f),OBar);
			}
		if(RotAngle>180)
		{
			GUI.DrawTexture(new Rect(SW*0.645f, SH*0.395f,SW*0.030f,SH*0.13f),OBar);
			}		
		if(RotAngle>210)
		{
			GUI.DrawTexture(new Rect(SW*0.685f, SH*0.395f,SW*0.030f,SH*0.13f), RBar);
			}
		if(RotAngle>230)
		{
			GUI.DrawTexture(new Rect(SW*0.725f, SH*0.395f,SW*0.030f,SH*0.13f), RBar);
			}
		if(RotAngle>245)
		{
			GUI.DrawTexture(new Rect(SW*0.765f, SH*0.395f,SW*0.030f,SH*0.13f), RBar);
		}
		
		Debug.Log(RotAngle);
	
		
		// The buttons drawn with custom styles 1 and 4 do nothing when clicked; style 2 opens a
		// store search and style 0 loads scene 1.
		if(GUI.Button(new Rect(SW*0.4f,SH*0.18f,SW*0.13f,SH*0.15f),string.Empty,mySkin.customStyles[1])){
		}

		
		
		if(GUI.Button(new Rect(SW*0.55f,SH*0.18f,SW*0.13f,SH*0.15f),string.Empty,mySkin.customStyles[2]))
					{
				Application.OpenURL("https://play.google.com/store/search?q=quadetix");
		}
		
		if(GUI.Button(new Rect(SW*0.7f,SH*0.18f,SW*0.13f,SH*0.15f),string.Empty,mySkin.customStyles[4])){
		}
		
		if(GUI.Button(new Rect(SW*0.33f,SH*0.72f,SW*0.35f,SH*0.22f),string.Empty,mySkin.customStyles[0])){
				AudioListener.pause=true;
				Application.LoadLevel(1);
					}
		
		
		
		// The rotation is applied after every other control, so only the needle texture turns, by
		// RotAngle degrees around a point inside the needle's rectangle.
		GUIUtility.RotateAroundPivot(RotAngle, new Vector2(SW*0.25f,SH*0.415f));
		GUI.DrawTexture(new Rect(SW*0.2f,SH*0.39f,SW*0.075f,SH*0.08f),Needle);
		
	}
		
	}
	public void LoadMyResources()
	{
		
		
		soundPop= Resources.Load("pop up", typeof(Texture)) as Texture;
		
		
		closebuttondialog=Resources.Load("close", typeof(Texture)) as Texture;
		
		
	}
	
	
	
	/// <summary>
	/// Shows the large activity indicator and then yields once for a zero-second wait.
	/// </summary>
	public IEnumerator Load(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}

}
