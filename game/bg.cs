using UnityEngine;




/// <summary>
/// Stretches this object to the screen's pixel size, set once at start.
/// </summary>
public class bg : MonoBehaviour {



	// Use this for initialization
	void Start () {
      gameObject.transform.localScale = new Vector3(Screen.width, Screen.height, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	}


}
