/*
 * Runs a staged level: each tagged point the player hits, in order, plays a 2 s camera effect and
 * then advances the Counter key in PlayerPrefs. Each advance swaps which audience groups and which
 * next point are active. The last stage pays out and shows a full-screen win texture after 4 s.
 * Update turns the Destroy and Create flags set by the stage callbacks into object visibility, and
 * hides the Create groups again 10 s later. ArrowDirection2 reads the same Counter to point at the
 * current goal.
 */
using UnityEngine;

public class AudiancePick : MonoBehaviour { 
	
	public GameObject Majic_Point;
	public GameObject Audiance;
	private GameObject Audiance1;
	private GameObject Audiance2;
	private GameObject Audiance3;
	
	private bool Destroy_Audiance_Majic;
	private bool Destroy_Audiance_Majic1;
	private bool Create_Audiance_Majic;
	private bool Create_Audiance_Majic1;
	
	public GameObject Majic_Point1;
	public GameObject Majic_Point2;
	public GameObject Majic_Point3;
	
	public AudioClip CoinSound;
	public static int Dollars;
	
	private GameObject AudianceSet;
	private GameObject AudianceSet1;
	
	private GameObject Navigator;
	private GameObject MainCamera;
	
	public GameObject TruckLeftLight;
	public GameObject TruckRightLight;
	
	private Texture SuccessfulTexture;
	private bool Successbool;

	// Use this for initialization

	void Start () 
	{ 
		// The timescale persists across scene loads, and EnableSuccess sets it to 0, so it is
		// restored here.
		Time.timeScale = 1;
		PlayerPrefs.SetString ("LevelComplete", "False");
		LoadResources ();
		Successbool = false;
		TruckLeftLight.SetActive(false); 
		TruckRightLight.SetActive (false);
		//The camera, navigator
		MainCamera = GameObject.FindWithTag ("MainCamera"); 
		Navigator = GameObject.FindWithTag ("Navigator"); 
		Navigator.SetActive (true); 
		Audiance1 = GameObject.FindWithTag ("Audiance"); 
		Audiance2 = GameObject.FindWithTag ("Audiance1"); 
		Audiance3 = GameObject.FindWithTag ("Audiance2"); 
		
		AudianceSet = GameObject.FindWithTag ("SetAudiance"); 
		AudianceSet1 = GameObject.FindWithTag ("SetAudiance1");
		
		// Counter starts at 0 and only the first point is active, so the stages can only be taken
		// in order.
		PlayerPrefs.SetInt ("Counter", 0);
		PlayerPrefs.SetString ("AudianceDropped", "False");
		PlayerPrefs.SetString ("AudianceDropped1", "False"); 
		
		Audiance.SetActive (true);
		Audiance1.SetActive (false); 
		Audiance2.SetActive (false); 
		Audiance3.SetActive (false); 
		AudianceSet.SetActive (false);
		AudianceSet1.SetActive (false); 
		
		Create_Audiance_Majic1 = false; 
		Destroy_Audiance_Majic = false; 
		Create_Audiance_Majic = false; 
		Destroy_Audiance_Majic1 = false;
		
		Majic_Point.SetActive (true); 
		Majic_Point1.SetActive (false); 
		Majic_Point2.SetActive (false); 
		Majic_Point3.SetActive (false); 
	}
	
	// Update is called once per frame 
	void Update () { 
		if(Destroy_Audiance_Majic) 
		{ 
			Audiance.SetActive (false); 
		}
		
		if(Create_Audiance_Majic) 
		{ 
			Audiance1.SetActive (true); 
			// Invoke is queued every frame while the flag holds. The first call lands 10 s after
			// the flag was set, clears it and hides Audiance1.
			Invoke ("DisableCreate1", 10f); 
		}
		
		if(Destroy_Audiance_Majic1) 
		{ 
			Audiance2.SetActive (false); 
			
		} 
		
		if(Create_Audiance_Majic1) 
		{ 
			Audiance3.SetActive (true); 
			Invoke ("DisableCreate2", 10f); 
			Navigator.SetActive (false);
		} 


	} 
	
	void DisableCreate1() 
	{ 
		Create_Audiance_Majic = false; 
		Audiance1.SetActive (false); 
	} 
	
	void DisableCreate2() 
	{
		Create_Audiance_Majic1 = false; 
		Audiance3.SetActive (false); 
	} 
	
	void OnCollisionEnter (Collision collision) 
	{ 
		// The first point needs no Counter check because it is the only one active at start. Later
		// points hide on any hit but advance only at the matching Counter.
		if(collision.gameObject.tag == "Majic") 
		{ 
			Majic_Point.SetActive (false); 
			Camera.main.fieldOfView = 80;
			// This is a one-off nudge scaled by frame time: at 60 fps it is about 5 units up and 5
			// degrees of turn.
			MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0); 
			MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0); 
			Invoke ("EnableMajicBool", 2f); 
		} 
		else if(collision.gameObject.tag == "Majic1") 
		{ 
			Majic_Point1.SetActive (false); 
			
			if(PlayerPrefs.GetInt ("Counter") == 1) 
			{ 
				Camera.main.fieldOfView = 80;
				MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0); 
				MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0); 
				Invoke ("EnableMajic1Bool", 2f); 
			} 
			
		} 
		else if(collision.gameObject.tag == "Majic2") 
		{ 
			Majic_Point2.SetActive (false); 
			
			if(PlayerPrefs.GetInt ("Counter") == 2) 
			{ 
				Camera.main.fieldOfView = 80;
				MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0); 
				MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0);
				Invoke ("EnableMajic2Bool", 2f); 
			} 
			
		} 
		else if(collision.gameObject.tag == "Majic3") 
		{ 
			Majic_Point3.SetActive (false); 
			
			if(PlayerPrefs.GetInt ("Counter") == 3) 
			{ 
				Camera.main.fieldOfView = 80;
				MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0); 
				MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0); 
				Invoke ("EnableMajic3Bool", 2f); 
				// Both timers run on scaled time, so EnableMajic3Bool at 2 s runs before
				// EnableSuccess at 4 s freezes the game.
				Invoke ("EnableSuccess", 4f);
			} 
			
		} else if(collision.gameObject.tag == "Truck") { 

			TruckLeftLight.SetActive (true); 
			TruckRightLight.SetActive (true);
			Invoke ("EnableLight", 2f); 
		}else if(collision.gameObject.tag == "Lorry") { 
			Invoke ("EnableLight1", 2f); 
		}
	} 
	
	void EnableSuccess () 
	{
		// With timeScale at 0, pending Invoke calls such as DisableCreate2 no longer fire.
		Time.timeScale = 0;
		PlayerPrefs.SetString ("LevelComplete", "True"); 
		// Adds 250 to the saved Dollars total; the stage at Counter 1 adds another 250, so a full
		// run earns 500.
		PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars")+250);
		Successbool = true;
	} 
	
	void EnableLight() 
	{ 
		TruckLeftLight.SetActive (false); 
		TruckRightLight.SetActive (false); 
	} 
	
	void EnableLight1() 
	{
	} 
	
	/// <summary>
	/// Each stage callback resets the field of view widened at the hit and sets the next Counter,
	/// except the last, which leaves Counter at 3.
	/// </summary>
	void EnableMajicBool() 
	{ 
		Camera.main.fieldOfView = 50;
		PlayerPrefs.SetInt ("Counter", 1); 
		Destroy_Audiance_Majic = true; 
		Majic_Point1.SetActive (true); 
		AudianceSet.SetActive (true); 
	} 
	
	void EnableMajic1Bool() 
	{ 
		Camera.main.fieldOfView = 50;
		PlayerPrefs.SetInt ("Counter", 2); 
		PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars")+250);
		
		// Plays through this object's AudioSource at 0.3 volume.
		audio.PlayOneShot(CoinSound, 0.3f);
		
		PlayerPrefs.SetString ("AudianceDropped", "True"); 
		Create_Audiance_Majic = true; 
		AudianceSet.SetActive (false); 
		Majic_Point2.SetActive (true);
		Audiance2.SetActive (true); 
	} 
	
	void EnableMajic2Bool() 
	{ 
		Camera.main.fieldOfView = 50;
		Destroy_Audiance_Majic1 = true; 
		PlayerPrefs.SetInt ("Counter", 3); 
		Majic_Point3.SetActive (true); 
		AudianceSet1.SetActive (true); 
		
	} 
	
	void EnableMajic3Bool() 
	{ 
		Camera.main.fieldOfView = 50;
		PlayerPrefs.SetString ("AudianceDropped1", "True"); 
		Create_Audiance_Majic1 = true; 
		AudianceSet1.SetActive (false);
		
	} 
	
	void LoadResources() 
	{ 
		SuccessfulTexture = Resources.Load("gamewinbg") as Texture; 
	} 
	
	//Scene complete
	void OnGUI() 
	{ 
		// Only EnableSuccess sets Successbool, so the win texture covers the whole screen only
		// after the last stage.
		if(Successbool) 
		{ 
			GUI.DrawTexture (new Rect (0, 0, Screen.width * 1, Screen.height * 1), SuccessfulTexture);
		} 
	} 
}
