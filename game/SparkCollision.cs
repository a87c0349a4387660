/*
 * Spawns a collision-sound object and a spark object at each contact point whenever this body hits
 * another, and logs contacts with objects tagged Street.
 */
using UnityEngine;

[System.Serializable]
public class SparkCollision : MonoBehaviour {
	public GameObject Sparks;
	public GameObject CollisionSound;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	}
	public void OnCollisionEnter(Collision box){
		// Skips collisions reported against its own transform and those with no contact points.
		if(box.transform!=transform&&box.contacts.Length!=0){
		Debug.Log("Spark1");
		
		  for (int i=0; i < box.contacts.Length; i++) {
			Instantiate(CollisionSound, box.contacts[i].point,Quaternion.identity);
			Instantiate(Sparks, box.contacts[i].point,Quaternion.identity);
			Debug.Log("Spark");
				}
			}
		if(box.gameObject.tag =="Street")
		{
			Debug.Log("Collding with road");
		}

		
		
	}

}
