/*
 * At start, finds the DB component on or under the scene object named DB and keeps it in db.
 */
using UnityEngine;

class dataFetchScript : MonoBehaviour 
{
	
	private DB db;
    public WWW results;
	public string gameAbbrev = string.Empty;
	public string Account = string.Empty;
	
	// Use this for initialization
	void Start () 
	{
		db = GameObject.Find("DB").GetComponentInChildren<DB>();
	}

	
}
