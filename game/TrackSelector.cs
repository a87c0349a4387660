/*
 * Loads scene 4, 3 or 5 when any current touch falls on the first, second or third track texture.
 */
using UnityEngine;

[System.Serializable]
public class TrackSelector : MonoBehaviour {
	public GUITexture track1,track2,track3;
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	
	public void OnGUI()
	{
		// Every touch is tested, so several touches can request scene loads in one call.
		for (var i = 0; i < Input.touchCount; ++i) {
		    
			Touch touch = Input.GetTouch(i);
			
			if(track1.HitTest(touch.position))
				Application.LoadLevel(4);
			
			if(track2.HitTest(touch.position))
				Application.LoadLevel(3);
			
			if(track3.HitTest(touch.position))
			
				Application.LoadLevel(5);
				
		
		
		}
		
	}
}
