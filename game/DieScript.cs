/*
 * Handles player death: DiePlayer detaches the MafiaCamera-tagged camera so it falls under gravity
 * and collides, destroys this object, spawns the dead prefab for five seconds, sets static
 * gameOver and schedules DeadFunction, which freezes time and raises the flag OnGUI checks for the
 * death label. Start disables the camera collider beforehand.
 */
using UnityEngine;

public class DieScript : MonoBehaviour 
{
	private GameObject collision;
	private float distance;
	
	private bool oneTime;
	public GameObject dead;
	
	public static bool gameOver;
	
	private GameObject camera;
	
	private bool deadPlayer;
	
	// Use this for initialization
	void Start () 
	{
		oneTime = false;
		Invoke("CheckTags", 4);
		camera = GameObject.FindGameObjectWithTag("MafiaCamera");
		camera.collider.enabled = false;
		deadPlayer = false;
		gameOver = false;
	}
	
	void CheckTags()
	{
		collision =  GameObject.FindGameObjectWithTag("ET_AI");
		oneTime = true;
	}
	
	void DeadFunction()
	{
		deadPlayer = true;
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void DiePlayer()
	{
		camera.transform.parent = null;
		camera.rigidbody.useGravity = true;
		
		camera.collider.enabled = true;
		camera.transform.Rotate(0, 100 * Time.deltaTime, 0);
		// Destroy takes effect at the end of the frame, so this object's transform is still
		// readable below.
		Destroy(gameObject);
		oneTime = false;
		gameOver = true;
		GameObject dp = (GameObject)Instantiate(dead, gameObject.transform.position, transform.rotation);
		Destroy(dp, 5.0F);
		
		Debug.Log("Going to Die");
		Invoke("DeadFunction", 3);
	}
	
	void OnGUI()
	{
		if(deadPlayer)
		{
			GUI.Label(new Rect(Screen.width * 0.5F, Screen.height * 0.5F, Screen.width * 0.3F, Screen.height * 0.3F), "U are Dead");
		}
	}
}
