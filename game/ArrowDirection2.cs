/*
 * Turns this object each frame to face one of five targets, chosen by the Counter key in
 * PlayerPrefs, values 0 to 4. Any other Counter value leaves the rotation as it is.
 */
using UnityEngine;

public class ArrowDirection2 : MonoBehaviour 
{
	//Scripts to find the path for finding the object in scene
	
	public Transform target;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
		
	public float rotationSpeed;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if (PlayerPrefs.GetInt("Counter") == 0)
		{
			Debug.Log (0);
			// Slerp by rotationSpeed times deltaTime covers that fraction of the remaining angle
			// each frame, so turning eases out: at speed 3 and 60 fps it covers about 5% per
			// frame.
			transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(target.position - transform.position),rotationSpeed*Time.deltaTime);
			
		}
		
		if (PlayerPrefs.GetInt("Counter") == 1)
		{
			Debug.Log (1);
			transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(target2.position - transform.position),rotationSpeed*Time.deltaTime);
		}
		
		if (PlayerPrefs.GetInt("Counter") == 2)
		{
			Debug.Log (2);
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target3.position - transform.position), rotationSpeed * Time.deltaTime);
		}

		if (PlayerPrefs.GetInt("Counter") == 3)
		{
			Debug.Log (3);
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target4.position - transform.position), rotationSpeed * Time.deltaTime);
		}
		
		if (PlayerPrefs.GetInt("Counter") == 4)
		{
			Debug.Log (4);
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target5.position - transform.position), rotationSpeed * Time.deltaTime);
		}

	}
}
