/*
 * Runs a four-stage sequence over tagged points Majic to Majic3 and three audience pairs, each
 * with one member visible and one hidden. Touching a point jolts the camera and schedules a
 * callback two seconds later. That callback raises Counter in PlayerPrefs, sets an AudianceDropped
 * key, flips flags and shows the next point. Update applies those flags every frame so their
 * effects persist. Only the first point skips the Counter check. The last stage also schedules
 * EnableSuccess, which pauses time, stores completion and a 250 reward, and switches OnGUI to
 * drawing the win texture.
 */
using UnityEngine;

public class Audiancepick2 : MonoBehaviour {

	public GameObject Majic_Point;
	public GameObject Audiance;
	GameObject Audiance1;
	GameObject Audiance2;
	GameObject Audiance3;
	GameObject Audiance4;
	GameObject Audiance5;
	bool Destroy_Audiance_Majic;
	bool Destroy_Audiance_Majic1;
	bool Create_Audiance_Majic;
	bool Create_Audiance_Majic1;
	public GameObject Majic_Point1;
	public GameObject Majic_Point2;
	public GameObject Majic_Point3;
	public AudioClip CoinSound;
	public static int Dollars;
	GameObject AudianceSet;
	GameObject AudianceSet1;
	GameObject AudianceSet2;
	GameObject Navigator;
	GameObject MainCamera;
	public GameObject TruckLeftLight;
	public GameObject TruckRightLight;
	Texture SuccessfulTexture;
	bool Successbool;

	/// <summary>
	/// FindWithTag only returns active objects, so every lookup comes before the SetActive(false)
	/// calls and each tagged object must start active in the scene. In each pair
	/// (Audiance/Audiance1, Audiance2/Audiance3, Audiance4/Audiance5) the first starts visible and
	/// the second hidden.
	/// </summary>
	void Start () {
		Time.timeScale = 1.0f;
		LoadResources ();
		Successbool = false;		
		TruckLeftLight.SetActive (false);
		TruckRightLight.SetActive (false);
		MainCamera = GameObject.FindWithTag ("MainCamera");
		Navigator = GameObject.FindWithTag ("Navigator");
		Navigator.SetActive (true);
		Audiance1 = GameObject.FindWithTag ("Audiance");
		Audiance2 = GameObject.FindWithTag ("Audiance1");
		Audiance3 = GameObject.FindWithTag ("Audiance2");
		Audiance4 = GameObject.FindWithTag ("Audiance3");
		Audiance5 = GameObject.FindWithTag ("Audiance4");
		AudianceSet = GameObject.FindWithTag ("SetAudiance");
		AudianceSet1 = GameObject.FindWithTag ("SetAudiance1");
		AudianceSet2 = GameObject.FindWithTag ("SetAudiance2");
		PlayerPrefs.SetInt ("Counter", 0);
		PlayerPrefs.SetString ("LevelComplete", "False");
		PlayerPrefs.SetString ("AudianceDropped", "False");
		PlayerPrefs.SetString ("AudianceDropped1", "False");
		PlayerPrefs.SetString ("AudianceDropped2", "False");
		Audiance.SetActive (true);
		Audiance1.SetActive (false);
		Audiance2.SetActive (true);
		Audiance3.SetActive (false);
		Audiance4.SetActive (true);
		Audiance5.SetActive (false);
		AudianceSet.SetActive (false);
		AudianceSet1.SetActive(false);
		AudianceSet2.SetActive (false);
		Create_Audiance_Majic1=false;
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
		// From the first stage on, the three initially visible audience members stay hidden for
		// the rest of the level, since the flag is never cleared.
		if (Destroy_Audiance_Majic == true) {
			Audiance.SetActive (false);
			Audiance2.SetActive (false);
			Audiance4.SetActive (false);
		}
		
		// An Invoke is queued on every frame the flag is set, so Audiance1 is hidden again from
		// about 10 seconds after the flag rises, and again by each call queued in the meantime.
		if (Create_Audiance_Majic == true) {
			Audiance1.SetActive (true);
			Invoke ("DisableCreate1", 10f);
		}
		
		if (Destroy_Audiance_Majic1 == true) {
			Audiance2.SetActive (false);
		}

		// Raised only by EnableMajic3Bool. EnableSuccess runs 2 seconds later and sets timeScale
		// to 0, and Invoke counts scaled time, so these 10-second hides wait while the game is
		// paused.
		if (Create_Audiance_Majic1 == true) {
			Audiance5.SetActive (true);
			Invoke("DisableCreate2", 10f);
		}
	}

	void DisableCreate1(){
		Create_Audiance_Majic = false;
		Audiance1.SetActive (false);
	}
	
	void DisableCreate2(){
		Create_Audiance_Majic1 = false;
		Audiance5.SetActive (false);
	}

	/// <summary>
	/// The first point advances at any Counter. Each later point is hidden on touch but advances
	/// only when Counter equals its stage number (1, 2, 3), and the previous callback sets that
	/// number as it shows the point. FOV 80 and the smoothDeltaTime-scaled move and turn last until
	/// the callback restores 50.
	/// </summary>
	void OnCollisionEnter (Collision collision){

		if (collision.gameObject.tag == "Majic") {
			Majic_Point.SetActive (false);
			Camera.main.fieldOfView = 80;
			MainCamera.transform.Translate (0f, 300*Time.smoothDeltaTime, 0f);
			MainCamera.transform.Rotate (0f, 300 * Time.smoothDeltaTime, 0f);
			Invoke("EnableMajicBool",2f);
		}
		
		else if (collision.gameObject.tag == "Majic1") {
			Majic_Point1.SetActive (false);
			if (PlayerPrefs.GetInt ("Counter") == 1) {
				Camera.main.fieldOfView = 80;
				MainCamera.transform.Translate (0f, 300*Time.smoothDeltaTime, 0f);
				MainCamera.transform.Rotate (0f, 300 * Time.smoothDeltaTime, 0f);
				Invoke("EnableMajic1Bool",2f);
			}
		}
		
		else if (collision.gameObject.tag == "Majic2") {
			Majic_Point2.SetActive (false);
			if (PlayerPrefs.GetInt ("Counter") == 2) {
				Camera.main.fieldOfView = 80;
				MainCamera.transform.Translate(0f, 300*Time.smoothDeltaTime, 0f );
				MainCamera.transform.Rotate (0f, 300 * Time.smoothDeltaTime, 0f);
				Invoke ("EnableMajic2Bool", 2f);
			}
		}

		else if (collision.gameObject.tag == "Majic3") {
			Majic_Point3.SetActive (false);
			if (PlayerPrefs.GetInt ("Counter") == 3) {
				Camera.main.fieldOfView = 80;
				MainCamera.transform.Translate(0f, 300*Time.smoothDeltaTime, 0f );
				MainCamera.transform.Rotate (0f, 300 * Time.smoothDeltaTime, 0f);
				Invoke ("EnableMajic3Bool", 2f);
				// Scheduled 2 seconds after EnableMajic3Bool, so the final state changes apply
				// before the pause.
				Invoke ("EnableSuccess", 4f);
			}
		}

		else if (collision.gameObject.tag == "Truck") {
			TruckLeftLight.SetActive (true);
			TruckRightLight.SetActive (true);
			// EnableLight switches both lights off after 2 seconds.
			Invoke ("EnableLight", 2f);
		}
		
		else if (collision.gameObject.tag == "Lorry") {
		}
	}
	/// <summary>
	/// Pauses scaled time, which also holds pending Invokes, until Start resets it on the next
	/// load. GetInt yields 0 for an unset key, so the stored total grows by 250 per win, for
	/// example from 500 to 750.
	/// </summary>
	void EnableSuccess(){
		Time.timeScale = 0f;
		PlayerPrefs.SetString ("LevelComplete", "True");
		PlayerPrefs.SetInt ("Dollars", PlayerPrefs.GetInt ("Dollars") + 250);
		Successbool = true;
		
	}
	void EnableLight(){
		TruckLeftLight.SetActive (false);
		TruckRightLight.SetActive (false);
	}
	
	void EnableLight1(){
		
	}
	
	/// <summary>
	/// Counter 1 and Majic_Point1 appear together, so the next point shows only once it can
	/// advance. All three sets appear here, and each is hidden again by the stage that drops its
	/// audience.
	/// </summary>
	void EnableMajicBool(){
		Camera.main.fieldOfView = 50;
		PlayerPrefs.SetInt ("Counter", 1);
		Destroy_Audiance_Majic = true;
		Majic_Point1.SetActive (true);
		AudianceSet.SetActive (true);
		AudianceSet1.SetActive (true);
		AudianceSet2.SetActive (true);
	}
	
	void EnableMajic1Bool(){
		Camera.main.fieldOfView = 50;
		PlayerPrefs.SetInt ("Counter", 2);
		// Needs an AudioSource on this object; 0.3 is the volume scale.
		audio.PlayOneShot(CoinSound,0.3f);
		PlayerPrefs.SetString("AudianceDropped","True");
		Create_Audiance_Majic = true;
		AudianceSet.SetActive (false);
		Majic_Point2.SetActive (true);
		Audiance1.SetActive (true);
	}
	
	/// <summary>
	/// Audiance2 stays hidden through the Update flag, while Audiance3 is shown directly here.
	/// </summary>
	void EnableMajic2Bool(){
		Camera.main.fieldOfView = 50;
		Destroy_Audiance_Majic1 = true;
		PlayerPrefs.SetInt ("Counter", 3);
		PlayerPrefs.SetString ("AudianceDropped1", "True");
		Majic_Point3.SetActive (true);
		AudianceSet1.SetActive (false);
		Audiance3.SetActive (true);
	}

	/// <summary>
	/// Audiance5 is shown through the Create_Audiance_Majic1 flag in Update, but the Navigator is
	/// hidden directly here.
	/// </summary>
	void EnableMajic3Bool(){
		Camera.main.fieldOfView = 50;
		Create_Audiance_Majic1 = true;
		PlayerPrefs.SetInt ("Counter", 4);
		AudianceSet2.SetActive (false);
		PlayerPrefs.SetString ("AudianceDropped2", "True");
		Navigator.SetActive (false);
	}
	/// <summary>
	/// Null if gamewinbg cannot be loaded as a Texture.
	/// </summary>
	void LoadResources() {
		SuccessfulTexture = Resources.Load ("gamewinbg") as Texture;
	}
	
	/// <summary>
	/// Runs while paused, so the win texture covers the screen from EnableSuccess onward.
	/// </summary>
	void OnGUI() {		
		if (Successbool) {			
			GUI.DrawTexture (new Rect (0, 0, Screen.width * 1, Screen.height * 1), SuccessfulTexture);					
		}		
	}
}
