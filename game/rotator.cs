using UnityEngine;

[System.Serializable]
public class rotator : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
					transform.Rotate (0,  Time.deltaTime * 20, 0);
	}
}
