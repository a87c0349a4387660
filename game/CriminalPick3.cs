/*
 * Steps through four tagged points that must be touched in order. Each touch jolts the camera and
 * toggles the criminals, the audience set and the police cars. A callback one second later stores
 * the next Counter value in PlayerPrefs, hides that point and shows the next one. Order comes only
 * from which point is active, since no branch checks Counter. The last callback hides the
 * Navigator; there is no success screen or reward here.
 */
using UnityEngine;

public class CriminalPick3 : MonoBehaviour {

	GameObject Criminal;
	GameObject Criminal1;
	GameObject Criminal2;
	GameObject Criminal3;
	GameObject AudianceSet;
	GameObject MajicPoint;
	GameObject MajicPoint1;
	GameObject MajicPoint2;
	GameObject MajicPoint3;
	GameObject MainCamera;
	GameObject Navigator;
	GameObject PoliceCar;
	GameObject PoliceCar1;
	// Use this for initialization
	void Start () {

		// All lookups run before any SetActive(false), because FindWithTag returns only active
		// objects, so each tagged criminal, point, set and police car must be active when the
		// scene loads.
		Criminal = GameObject.FindWithTag ("Criminal");
		Criminal1 = GameObject.FindWithTag ("Criminal1");
		Criminal2 = GameObject.FindWithTag ("Criminal2");
		Criminal3 = GameObject.FindWithTag ("Criminal3");
		MajicPoint = GameObject.FindWithTag ("Majic");
		MajicPoint1 = GameObject.FindWithTag ("Majic1");
		MajicPoint2 = GameObject.FindWithTag ("Majic2");
		MajicPoint3 = GameObject.FindWithTag ("Majic3");
		AudianceSet = GameObject.FindWithTag ("SetAudiance");
		PoliceCar = GameObject.FindWithTag ("PoliceCar");
		PoliceCar1 = GameObject.FindWithTag ("PoliceCar1");
		PlayerPrefs.SetString ("AudianceDropped", "False");
		PlayerPrefs.SetString ("AudianceDropped1", "False");
		MainCamera = GameObject.FindWithTag ("MainCamera");
		Criminal.SetActive (true);
		Criminal1.SetActive (false);
		Criminal2.SetActive (false);
		Criminal3.SetActive (false);
		AudianceSet.SetActive (false);
		MajicPoint.SetActive (true);
		MajicPoint1.SetActive (false);
		MajicPoint2.SetActive (false);
		MajicPoint3.SetActive (false);
		// Counter and the AudianceDropped keys are reset so values from an earlier run do not
		// carry into this one.
		PlayerPrefs.SetInt ("Counter", 0);
		Navigator = GameObject.FindWithTag ("Navigator");
		Navigator.SetActive (true);
		PoliceCar.SetActive (true);
		PoliceCar1.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// A point stays active until its callback runs one second later, so touching it again in that
	/// window repeats the branch and queues another callback. FOV jumps to 80 here and each
	/// callback sets it to 40.
	/// </summary>
	void OnCollisionEnter(Collision collision){

		if (collision.gameObject.tag == "Majic") {
			Camera.main.fieldOfView = 80;
			MainCamera.transform.Translate (0f, 300*Time.smoothDeltaTime, 0f);
			MainCamera.transform.Rotate (0f, 300 * Time.smoothDeltaTime, 0f);
			Criminal.SetActive (false);
			AudianceSet.SetActive (true);
			Invoke("PickCriminal",1f);
			PoliceCar.SetActive (false);
		}

		else if (collision.gameObject.tag == "Majic1") {
			Camera.main.fieldOfView = 80;
			MainCamera.transform.Translate (0f, 300*Time.smoothDeltaTime, 0f);
			MainCamera.transform.Rotate (0f, 300 * Time.smoothDeltaTime, 0f);
			Criminal1.SetActive (true);
			PlayerPrefs.SetString ("AudianceDropped", "True");
			AudianceSet.SetActive(false);
			Invoke("DropCriminal",1f);
			PoliceCar1.SetActive (true);
		}

		else if (collision.gameObject.tag == "Majic2") {
			Camera.main.fieldOfView = 80;
			MainCamera.transform.Translate (0f, 300*Time.smoothDeltaTime, 0f);
			MainCamera.transform.Rotate (0f, 300 * Time.smoothDeltaTime, 0f);
			Criminal2.SetActive (false);
			AudianceSet.SetActive (true);
			PoliceCar1.SetActive (false);
			Invoke("PickCriminal1",1f);
		}

		else if (collision.gameObject.tag == "Majic3") {
			Camera.main.fieldOfView = 80;
			MainCamera.transform.Translate (0f, 300*Time.smoothDeltaTime, 0f);
			MainCamera.transform.Rotate (0f, 300 * Time.smoothDeltaTime, 0f);
			Criminal3.SetActive (true);
			PlayerPrefs.SetString ("AudianceDropped1", "True");
			AudianceSet.SetActive (false);
			Invoke ("DropCriminal1", 1f);
		}
	}

	/// <summary>
	/// Counter 1 and the switch from MajicPoint to MajicPoint1 happen together, one second after
	/// the touch.
	/// </summary>
	void PickCriminal(){
		Camera.main.fieldOfView = 40;
		PlayerPrefs.SetInt ("Counter", 1);
		MajicPoint.SetActive (false);
		MajicPoint1.SetActive (true);
	}

	void DropCriminal(){
		Camera.main.fieldOfView = 40;
		PlayerPrefs.SetInt ("Counter", 2);
		MajicPoint1.SetActive (false);
		MajicPoint2.SetActive (true);
	}

	void PickCriminal1(){
		Camera.main.fieldOfView = 40;
		PlayerPrefs.SetInt ("Counter", 3);
		MajicPoint2.SetActive (false);
		MajicPoint3.SetActive (true);
	}

	/// <summary>
	/// Ends the sequence at Counter 4 with no point left active.
	/// </summary>
	void DropCriminal1(){
		Camera.main.fieldOfView = 40;
		PlayerPrefs.SetInt ("Counter", 4);
		MajicPoint3.SetActive (false);
		Navigator.SetActive (false);
	}
}
