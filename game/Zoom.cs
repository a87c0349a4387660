using UnityEngine;

[System.Serializable]
public class Zoom : MonoBehaviour {
public GameObject tex;
Vector3 myscale;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	myscale=tex.transform.localScale;
		myscale/=1.5f;
		tex.transform.localScale=myscale;
	}
}
