/*
 * Runs the finish line of a race. Its trigger counts laps for each car, stops each AI car and ends
 * the player's race once that car's count passes 2. Update credits prize cash for the finishing
 * place once, seeds or reads the best time for the current track, and while the race is over it
 * brakes the player's car and saves any new best. OnGUI takes over two seconds after the end: it
 * reads the place from PosScript, freezes time and offers restart or a return to scene 1.
 */
using UnityEngine;

[System.Serializable]
public class finish : MonoBehaviour {
	
    public bool					CarEnd;
    public Texture 				GameOver;

	public GUISkin 				MenuSkin;
	
	public AICarScript  		AI1;
	public AICarScript  		AI2;
	public AICarScript  		AI3;
	public CarControleScript[] 		CarCtrl;
	public CalcPosition 		PosScript;
	public string 				Position;
	public GUIStyle 			Posfont;
	public GUIStyle 			RaceFont;
	public float mints, secs;
	
	public int	Tracks;
	
	public	int	AI1Laps;
	public	int	AI2Laps;
	public	int	AI3Laps;
	public	int	CarLaps;
	public bool DeathAd=true;
	/// <summary>
	/// Seconds until this object's collider is switched on; 20 by default, then held at 0.
	/// </summary>
	public float BoxTimer=20;
	
	/// <summary>
	/// Countdown that starts once CarEnd is set; the results screen appears when it drops below 0.
	/// </summary>
	public float timer=2;
	public float BestTimer;
	public string BestTime;
	
	/// <summary>
	/// OnGUI sets these from the finishing place, and Update consumes them, crediting cash only
	/// while Pos1Flag is still true.
	/// </summary>
	public bool Pos1, Pos2, Pos3, Pos4;
	public bool Pos1Flag=true;
	// Use this for initialization
	public void Start () {
		AudioListener.volume=1;
		PlayerPrefs.SetInt("GameOver",0);
		Time.timeScale = 1;
		// Counters start at 1 when the Laps preference is 1 and at 2 otherwise. OnTriggerEnter
		// tests for more than 2 before counting, so a start of 1 reaches 3 after two crossings,
		// and the stop fires on the next trigger entry.
		if(PlayerPrefs.GetInt("Laps")==1){
			AI1Laps=1;
			AI2Laps=1;
			AI3Laps=1;
			CarLaps=1;
			
		}
		else
		{
			AI1Laps=2;
			AI2Laps=2;
			AI3Laps=2;
			CarLaps=2;
			
		}
	}
	
	
	// Update is called once per frame
	public void Update () {

		// Prizes are 1000, 500, 300 and 100 for places 1 to 4; clearing Pos1Flag after any of them
		// stops the flags that OnGUI keeps setting from paying out again.
		if(Pos1==true&&Pos1Flag==true){
			PlayerPrefs.SetInt("AvailCash",PlayerPrefs.GetInt("AvailCash")+1000);
			Pos1=false;
			Pos1Flag=false;
		}

		if(Pos2==true&&Pos1Flag==true){
			PlayerPrefs.SetInt("AvailCash",PlayerPrefs.GetInt("AvailCash")+500);
			Pos2=false;
			Pos1Flag=false;
		}
			if(Pos3==true&&Pos1Flag==true){
			PlayerPrefs.SetInt("AvailCash",PlayerPrefs.GetInt("AvailCash")+300);
			Pos3=false;
			Pos1Flag=false;
		}
		if(Pos4==true&&Pos1Flag==true){
			PlayerPrefs.SetInt("AvailCash",PlayerPrefs.GetInt("AvailCash")+100);
			Pos4=false;
			Pos1Flag=false;
		}




		
		BoxTimer-=Time.deltaTime ;
		if(BoxTimer<0)
		{
			gameObject.collider.enabled=true;
			BoxTimer=0;
		}
		
		Posfont.normal.textColor=Color.white;
		Posfont.fontSize=(int)(Screen.width*0.035f);
		
		RaceFont.normal.textColor=Color.white;
		RaceFont.fontSize=(int)(Screen.width*0.045f);
		
		// Tracks 1 to 3 each keep their own best-time key, seeded to 9999 seconds the first time;
		// any other Tracks value leaves BestTimer unchanged.
		if(PlayerPrefs.GetInt("Tracks")==1){
		if(!PlayerPrefs.HasKey("T1BestTimer"))
		{
			BestTimer=9999;
			PlayerPrefs.SetFloat("T1BestTimer",BestTimer);
			Debug.Log("BestTimer is empty");
		}
		else if(PlayerPrefs.HasKey("T1BestTimer"))
			{
				BestTimer=PlayerPrefs.GetFloat("T1BestTimer");
			}
		}
        else if(PlayerPrefs.GetInt("Tracks")==2)
		{
		if(!PlayerPrefs.HasKey("T2BestTimer"))
		{
			BestTimer=9999;
			PlayerPrefs.SetFloat("T2BestTimer",BestTimer);
			Debug.Log("BestTimer is empty");
		}
		else if(PlayerPrefs.HasKey("T2BestTimer"))
			{
				BestTimer=PlayerPrefs.GetFloat("T2BestTimer");
			}
		}
		
		else if(PlayerPrefs.GetInt("Tracks")==3)
		{
		if(!PlayerPrefs.HasKey("T3BestTimer"))
		{
			BestTimer=9999;
			PlayerPrefs.SetFloat("T3BestTimer",BestTimer);
			Debug.Log("BestTimer is empty");
		}
		else if(PlayerPrefs.HasKey("T3BestTimer"))
			{
				BestTimer=PlayerPrefs.GetFloat("T3BestTimer");
			}
		}
		
	/////////////GAME OVER SCREEN///////////////////////////////////////////	
		
		if(CarEnd==true){
			
			// GameOver is written as 1 only once per race, because DeathAd is cleared after the
			// first write.
			if(DeathAd==true)
			{
				PlayerPrefs.SetInt("GameOver",1);
				DeathAd=false;
			}
			timer-=Time.deltaTime;
			// The Vehicle preference indexes CarCtrl to pick the player's car, which is held at
			// full brake and full steer input every frame while CarEnd is true.
			CarCtrl[PlayerPrefs.GetInt("Vehicle")].brakeInput=1;
			CarCtrl[PlayerPrefs.GetInt("Vehicle")].steerInput=1;
			
			
			
			// A new best is saved only once the BestTime key exists; on the first finishing frame
			// the key is only seeded with "9:00", so comparison starts on the following frame.
			if(PlayerPrefs.HasKey("BestTime"))
			{
				if(PosScript.timer<BestTimer&&PlayerPrefs.GetInt("Tracks")==1)
				{
					BestTimer=PosScript.timer;	
					// Seconds are split into minutes and whole seconds, e.g. 125.7 gives 2 and 5,
					// formatted as "2:05".
					mints = Mathf.Floor(BestTimer / 60);
					secs = Mathf.Floor(BestTimer % 60);
					
					BestTime = string.Format ("{0:0}:{1:00}", mints, secs );
					
					PlayerPrefs.SetString("T1BestTime",BestTime);
					PlayerPrefs.SetFloat("T1BestTimer",BestTimer);
					Debug.Log("Timer is greater than past Timer");
				}
				
				
				else if(PosScript.timer<BestTimer&&PlayerPrefs.GetInt("Tracks")==2)
				{
					BestTimer=PosScript.timer;	
					mints = Mathf.Floor(BestTimer / 60);
					secs = Mathf.Floor(BestTimer % 60);
					
					BestTime = string.Format ("{0:0}:{1:00}", mints, secs );
					
					PlayerPrefs.SetString("T2BestTime",BestTime);
					PlayerPrefs.SetFloat("T2BestTimer",BestTimer);
					Debug.Log("Timer is greater than past Timer");
				}
				
				
				else if(PosScript.timer<BestTimer&&PlayerPrefs.GetInt("Tracks")==3)
				{
					BestTimer=PosScript.timer;	
					mints = Mathf.Floor(BestTimer / 60);
					secs = Mathf.Floor(BestTimer % 60);
					
					BestTime = string.Format ("{0:0}:{1:00}", mints, secs );
					
					PlayerPrefs.SetString("T3BestTime",BestTime);
					PlayerPrefs.SetFloat("T3BestTimer",BestTimer);
					Debug.Log("Timer is greater than past Timer");
				}
				
				else if(PlayerPrefs.GetInt("Tracks")==1)
				{
					Debug.Log("Past timer is greater");
				}
				
				
				else if(PlayerPrefs.GetInt("Tracks")==2)
				{
					Debug.Log("Past timer is greater");
				}
				
				
				else if(PlayerPrefs.GetInt("Tracks")==3)
				{
					Debug.Log("Past timer is greater");
				}
				
			}
			else if(!PlayerPrefs.HasKey("BestTime"))
				PlayerPrefs.SetString("BestTime","9:00");
			
			
			
		}
		
	}
	
	public void OnTriggerEnter(Collider box)
	{
		
		
		
		// These lap tests run on any collider entering, before this entry is counted, so a stop
		// takes effect on the trigger entry after a count passes 2.
		if (AI1Laps>2){
			// AI1 is found by name, steered to 45 degrees and braked with 50 on each wheel, and
			// then its assigned script is disabled; AI2 steers to -45 instead, and AI3 brakes with
			// 100 and keeps its steering.
			Debug.Log("AI1 Stopped");
			(GameObject.Find("AI1").GetComponent(typeof(AICarScript)) as AICarScript).wheelFL.steerAngle=45;
			(GameObject.Find("AI1").GetComponent(typeof(AICarScript)) as AICarScript).wheelFR.steerAngle=45;
			(GameObject.Find("AI1").GetComponent(typeof(AICarScript)) as AICarScript).wheelFL.brakeTorque=50;
			(GameObject.Find("AI1").GetComponent(typeof(AICarScript)) as AICarScript).wheelFR.brakeTorque=50;
			(GameObject.Find("AI1").GetComponent(typeof(AICarScript)) as AICarScript).wheelRL.brakeTorque=50;
			(GameObject.Find("AI1").GetComponent(typeof(AICarScript)) as AICarScript).wheelRR.brakeTorque=50;
			AI1.enabled=false;
		}
		
		if (AI2Laps>2){
			(GameObject.Find("AI2").GetComponent(typeof(AICarScript)) as AICarScript).wheelFL.steerAngle=-45;
			(GameObject.Find("AI2").GetComponent(typeof(AICarScript)) as AICarScript).wheelFR.steerAngle=-45;
			(GameObject.Find("AI2").GetComponent(typeof(AICarScript)) as AICarScript).wheelFL.brakeTorque=50;
			(GameObject.Find("AI2").GetComponent(typeof(AICarScript)) as AICarScript).wheelFR.brakeTorque=50;
			(GameObject.Find("AI2").GetComponent(typeof(AICarScript)) as AICarScript).wheelRL.brakeTorque=50;
			(GameObject.Find("AI2").GetComponent(typeof(AICarScript)) as AICarScript).wheelRR.brakeTorque=50;
			AI2.enabled=false;
		}
		
		if (AI3Laps>2){
			(GameObject.Find("AI3").GetComponent(typeof(AICarScript)) as AICarScript).wheelFL.brakeTorque=100;
			(GameObject.Find("AI3").GetComponent(typeof(AICarScript)) as AICarScript).wheelFR.brakeTorque=100;
			(GameObject.Find("AI3").GetComponent(typeof(AICarScript)) as AICarScript).wheelRL.brakeTorque=100;
			(GameObject.Find("AI3").GetComponent(typeof(AICarScript)) as AICarScript).wheelRR.brakeTorque=100;
			AI3.enabled=false;
		}

		if ( CarLaps>2)
			CarEnd=true;
		
		// Cars are told apart by tag: Player, AI1, AI2 and AI3 each add one to their own counter.
		if(box.gameObject.tag=="Player")
			CarLaps+=1;
		
		if(box.gameObject.tag=="AI1")
			AI1Laps+=1;
		
		if(box.gameObject.tag=="AI2")
			AI2Laps+=1;
		
		if(box.gameObject.tag=="AI3")
			AI3Laps+=1;
		
	}










	
	public void OnGUI(){
		
		GUI.skin=MenuSkin;
		if(timer<0){
			AudioListener.volume=0;
			// Places 1 to 4 become text such as "1ST" or "4TH"; any other value leaves the
			// previous text in place.
			if(PosScript.position==1){
				Pos1=true;
				Position = 1 + "ST";
			}
			else if(PosScript.position==2){
				Pos2=true;
				Position = 2 + "ND";
			}
			
			else if(PosScript.position==3) {
				Pos3=true;
				Position = 3 + "RD"; 
			}
			
			else if(PosScript.position==4) {
				Pos4=true;
				Position = 4 + "TH"; 
			}
			
			PlayerPrefs.SetInt("Renew",1);
			
		CarCtrl[PlayerPrefs.GetInt("Vehicle")].enabled=false;
		
		// With time scale 0, Time.deltaTime is 0, so timer stays below 0 and the results screen
		// keeps showing until a button resets it.
		Time.timeScale = 0;
		
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),GameOver);
		GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.21f,Screen.width*0.4f,Screen.height*0.3f),Position,Posfont);
		GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.25f,Screen.width*0.4f,Screen.height*0.3f),PosScript.RaceTime,Posfont);
		
		
		// The best time shown is the saved string for the current track, and the prize label
		// repeats the amount that Update credits.
		if(PlayerPrefs.GetInt("Tracks")==1)
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.29f,Screen.width*0.4f,Screen.height*0.3f),PlayerPrefs.GetString("T1BestTime"),Posfont);
		
		else if(PlayerPrefs.GetInt("Tracks")==2)
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.29f,Screen.width*0.4f,Screen.height*0.3f),PlayerPrefs.GetString("T2BestTime"),Posfont);
		
		else if(PlayerPrefs.GetInt("Tracks")==3)
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.29f,Screen.width*0.4f,Screen.height*0.3f),PlayerPrefs.GetString("T3BestTime"),Posfont);
		
		
		if(PosScript.position==1)
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.33f,Screen.width*0.4f,Screen.height*0.3f),"$1000",Posfont);
		
		else if(PosScript.position==2)
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.33f,Screen.width*0.4f,Screen.height*0.3f),"$500",Posfont);
		
		else if(PosScript.position==3)
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.33f,Screen.width*0.4f,Screen.height*0.3f),"$300",Posfont);
		
		else if(PosScript.position==4)
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.33f,Screen.width*0.4f,Screen.height*0.3f),"$100",Posfont);
		
		
		
		
		// Restart restores time scale and volume, clears CarEnd and reloads the current scene; the
		// second button does the same but loads scene 1.
		if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.43f,Screen.width*0.25f,Screen.height*0.1f),"",MenuSkin.customStyles[8]))
		{Time.timeScale = 1;
			CarEnd=false;
			AudioListener.volume=1;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		
		
		
		if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.55f,Screen.width*0.25f,Screen.height*0.1f),"",MenuSkin.customStyles[9])){CarEnd=false;
			Time.timeScale = 1;
			AudioListener.volume=1;
			Application.LoadLevel(1);}
		}
		
	}	
}
