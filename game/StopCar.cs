/*
 * Start caches the CarControleScript and DieScript instances and the Player-tagged object, and
 * sets static dieMafia and oneTime to true; GameOver and Update are empty.
 */
using UnityEngine;

public class StopCar : MonoBehaviour 
{	
	private GameObject playerCar;
	private  CarControleScript vehicleControl ;
	private float distance;
	private DieScript die;

	private float distanceMafia;
	private GameObject mafia;
	
	private bool oneTime;
	
	public static bool dieMafia;
	
	// Use this for initialization
	void Start () 
	{
		vehicleControl = FindObjectOfType(typeof(CarControleScript)) as CarControleScript;
		
		playerCar = GameObject.FindGameObjectWithTag("Player");
		dieMafia = true;
		oneTime = true;
		die = FindObjectOfType(typeof(DieScript)) as DieScript;
		
	}
	
	void GameOver()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	
}
