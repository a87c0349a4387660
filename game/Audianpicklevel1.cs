/*
 * Runs a two-stage pickup round. A random one of six point and character pairs is shown first.
 * Staying inside a "Majic" trigger for about three seconds hides that pair and reveals a random
 * point from a second set of six. Staying inside a "Majic1" trigger then shows the matching
 * character from a second character set, marks the level as done and queues a level-complete
 * pause. Time spent in each trigger is added up in OnTriggerStay and read in Update, and the
 * chosen indices Random_P and Random_P2 are shared by the methods that switch objects on and off.
 * Rewards, game over and completion state are written to PlayerPrefs keys, and the NoGameOver key
 * is also read back to reroll the round, while OnGUI draws a win screen or a short timer image.
 */
using UnityEngine;

public class Audianpicklevel1 : MonoBehaviour {
	private bool Destroy_Audiance_Majic;
	private bool Destroy_Audiance_Majic1;
	/// <summary>
	/// Create_Audiance_Majic is set by EnableMajic1Bool and cleared by DisableCreate1 through the
	/// scheduling in Update; all four flags start false in Start.
	/// </summary>
	private bool Create_Audiance_Majic;
	private bool Create_Audiance_Majic1;

	public AudioClip CoinSound;

	private GameObject MainCamera;
	private Texture SuccessfulTexture;
	private bool Successbool;
	/// <summary>
	/// Every method indexes this array as 0 to 5 directly, so it needs at least six elements; entry
	/// i is always switched together with Characters_Array[i].
	/// </summary>
	public GameObject [] Points_Array1;
	/// <summary>
	/// Index 0 to 5 of the first-stage pair now shown; Update reads it to know which pair to hide
	/// once the Majic timer fires.
	/// </summary>
	private int Random_P;
	private AudioClip Girl_Sound;
	private AudioClip Boy_Sound;
	/// <summary>
	/// Seconds accumulated while staying in a "Majic" trigger; Update acts only while it lies
	/// between 3 and 4, then sets it back to 0.
	/// </summary>
	private float time_stay;
	private bool Start_Bool;
	public GameObject [] Characters_Array;
	/// <summary>
	/// Second-stage characters, selected by Random_P2 rather than Random_P; needs at least six
	/// elements.
	/// </summary>
	public GameObject [] Characters_Array1;
	/// <summary>
	/// Second-stage points, one of which Random_Points2 turns on; needs at least six elements.
	/// </summary>
	public GameObject [] Points_Array2;
	private int Random_P2;
	/// <summary>
	/// Only assigned in Random_Points2_Timer, where it always equals the new Random_P.
	/// </summary>
	private int Random_P3;
	public AudioClip Glow_Sound;
	/// <summary>
	/// One-shot latches so the glow sound plays once per trigger type rather than on every physics
	/// step.
	/// </summary>
	private bool Sound1;
	private bool Sound2 ;
	/// <summary>
	/// Seconds accumulated in a "Majic1" trigger; nothing in this script resets it after Start, so
	/// once it passes 3 the third Update branch keeps running each frame.
	/// </summary>
	private float time_stay1;
	public AudioClip Female_Sound1;
	public AudioClip Female_Sound2;
	public AudioClip Female_Sound3;
	public AudioClip Coin_Sound;
	private int Sounds_Random;
	/// <summary>
	/// Latch that limits Random_Sounds to one call per scene load.
	/// </summary>
	private bool Sounds_Bool;
	/// <summary>
	/// Latch that limits the 500-dollar award in OnTriggerStay to once per scene load.
	/// </summary>
	private bool Dollars_bool;
	private bool Timer_bool;

	private Texture Timer_Texture;
	/// <summary>
	/// While true, OnGUI draws Timer_Texture; DisableTexture clears it.
	/// </summary>
	private bool TextureBool;
	
	/// <summary>
	/// Turns every point and character off before Random_Points runs, so exactly one first-stage
	/// pair is active when play begins.
	/// </summary>
	private void Start () {
		TextureBool = false;
		Timer_Texture = Resources.Load ("Timer_T", typeof(Texture)) as Texture;
		PlayerPrefs.SetString ("GameOverr", "False");
		Dollars_bool = true;
		Timer_bool = true;
		Sounds_Bool = true;
		Start_Bool = false;
		time_stay1 = 0f;
		Sound1 = true;
		Sound2 = true;
		time_stay = 0f;
		Characters_Array1 [0].SetActive (false);
		Characters_Array1 [1].SetActive (false);
		Characters_Array1 [2].SetActive (false);
		Characters_Array1 [3].SetActive (false);
		Characters_Array1 [4].SetActive (false);
		Characters_Array1 [5].SetActive (false);
		Characters_Array [0].SetActive (false);
		Characters_Array [1].SetActive (false);
		Characters_Array [2].SetActive (false);
		Characters_Array [3].SetActive (false);
		Characters_Array [4].SetActive (false);
		Characters_Array [5].SetActive (false);
		Points_Array1 [0].SetActive (false);
		Points_Array1 [1].SetActive (false);
		Points_Array1 [2].SetActive (false);
		Points_Array1 [3].SetActive (false);
		Points_Array1 [4].SetActive (false);
		Points_Array1 [5].SetActive (false);
		Points_Array2 [0].SetActive (false);
		Points_Array2 [1].SetActive (false);
		Points_Array2 [2].SetActive (false);
		Points_Array2 [3].SetActive (false);
		Points_Array2 [4].SetActive (false);
		Points_Array2 [5].SetActive (false);
		// Must come after the deactivation above; Random_Points only chooses which pair to turn
		// on.
		Random_Points ();
		// Time.timeScale persists across scene loads, and EnableComplete and EnableSuccess set it
		// to 0, so it is restored to normal speed here.
		Time.timeScale = 1f;
		Successbool = false;
		LoadResources ();
		MainCamera = GameObject.FindWithTag ("MainCamera");
		// PlayerPrefs persists between sessions, so these keys are reset to stop values from an
		// earlier round affecting this one.
		PlayerPrefs.SetInt ("Counter", 0);
		PlayerPrefs.SetString ("AudianceDropped", "False");
		PlayerPrefs.SetString ("AudianceDropped1", "False");
		PlayerPrefs.SetString ("AudianceDropped2", "False");
		PlayerPrefs.SetString ("Timer_Start", "False");
		PlayerPrefs.SetString ("NoGameOver", "False");
		Create_Audiance_Majic1 = false;
		Destroy_Audiance_Majic = false;
		Create_Audiance_Majic = false;
		Destroy_Audiance_Majic1 = false;


	}
	/// <summary>
	/// Plays the coin clip and then one voice clip on top of it, since PlayOneShot does not stop
	/// sounds already playing; an AudioSource on this object is needed for audio.
	/// </summary>
	private void Random_Sounds ()
	{
		audio.PlayOneShot (Coin_Sound, 1f);
		// The int overload of Random.Range excludes its maximum, so the result is 0, 1 or 2 and
		// exactly one of the three voice clips plays.
		Sounds_Random = Random.Range (0, 3);
		if (Sounds_Random == 0) {
			audio.PlayOneShot (Female_Sound1, 1f);
		} else if (Sounds_Random == 1) {
			audio.PlayOneShot (Female_Sound2, 1f);
		} else if (Sounds_Random == 2) {
			audio.PlayOneShot (Female_Sound3, 1f);
		}
	}
	/// <summary>
	/// Clears both second-stage arrays and the first-stage points, then rerolls Random_P;
	/// Characters_Array is not cleared up front because every branch below sets all six of its
	/// entries.
	/// </summary>
	private void Random_Points_Timer ()
	{
		Points_Array2 [0].SetActive (false);
		Points_Array2 [1].SetActive (false);
		Points_Array2 [2].SetActive (false);
		Points_Array2 [3].SetActive (false);
		Points_Array2 [4].SetActive (false);
		Points_Array2 [5].SetActive (false);
	
		Points_Array1 [0].SetActive (false);
		Points_Array1 [1].SetActive (false);
		Points_Array1 [2].SetActive (false);
		Points_Array1 [3].SetActive (false);
		Points_Array1 [4].SetActive (false);
		Points_Array1 [5].SetActive (false);
	
		Characters_Array1 [0].SetActive (false);
		Characters_Array1 [1].SetActive (false);
		Characters_Array1 [2].SetActive (false);
		Characters_Array1 [3].SetActive (false);
		Characters_Array1 [4].SetActive (false);
		Characters_Array1 [5].SetActive (false);

		// For example, Random_P = 4 leaves only Points_Array1[4] and Characters_Array[4] on.
		Random_P = Random.Range (0, 6);
		if (Random_P == 0) {
			Points_Array1 [0].SetActive (true);
			
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (true);
			
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 1) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (true);
			Points_Array1 [2].SetActive (false);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (true);
			
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 2) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (true);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (true);
			
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 3) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (true);
			
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			
			Characters_Array [3].SetActive (true);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 4) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (false);
			
			Points_Array1 [4].SetActive (true);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			
			Characters_Array [4].SetActive (true);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 5) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			
			Points_Array1 [5].SetActive (true);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			
			Characters_Array [5].SetActive (true);
		}
	}
	/// <summary>
	/// Chooses the first-stage pair; each branch writes all six entries of both arrays, so whatever
	/// was active before, only the pair at Random_P is left on.
	/// </summary>
	private void Random_Points ()
	{
		
		Random_P = Random.Range (0, 6);
		
		if (Random_P == 0) {
			Points_Array1 [0].SetActive (true);
			
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (true);
			
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 1) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (true);
			Points_Array1 [2].SetActive (false);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (true);
			
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 2) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (true);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (true);
			
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 3) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (true);
			
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			
			Characters_Array [3].SetActive (true);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 4) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (false);
			
			Points_Array1 [4].SetActive (true);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			
			Characters_Array [4].SetActive (true);
			Characters_Array [5].SetActive (false);
		} else if (Random_P == 5) {
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			
			Points_Array1 [5].SetActive (true);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			
			Characters_Array [5].SetActive (true);
		}
	}
	/// <summary>
	/// Chooses and shows one second-stage point; the matching Characters_Array1 entry is only
	/// turned on later, by the Majic1 branch of Update.
	/// </summary>
	private void Random_Points2 ()
	{
		Random_P2 = Random.Range (0, 6);
		if (Random_P2 == 0) {
			Points_Array2 [0].SetActive (true);
			
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (false);
			
			Points_Array2 [3].SetActive (false);
			Points_Array2 [4].SetActive (false);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 1) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (true);
			
			Points_Array2 [2].SetActive (false);
			Points_Array2 [3].SetActive (false);
			
			Points_Array2 [4].SetActive (false);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 2) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (true);
			
			Points_Array2 [3].SetActive (false);
			Points_Array2 [4].SetActive (false);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 3) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (false);
			Points_Array2 [3].SetActive (true);
			
			Points_Array2 [4].SetActive (false);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 4) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (false);
			Points_Array2 [3].SetActive (false);
			
			Points_Array2 [4].SetActive (true);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 5) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (false);
			Points_Array2 [3].SetActive (false);
			Points_Array2 [4].SetActive (false);
			
			Points_Array2 [5].SetActive (true);
		}
	}
	/// <summary>
	/// Rerolls the round after NoGameOver is set: every point and character in all four arrays is
	/// switched off, and the second-stage points have HideItem called on their bl_MiniMapItem
	/// before being deactivated; a new first-stage pair is then shown.
	/// </summary>
	private void Random_Points2_Timer ()
	{
		
		Points_Array1 [0].SetActive (false);
		Points_Array1 [1].SetActive (false);
		Points_Array1 [2].SetActive (false);
		Points_Array1 [3].SetActive (false);
		Points_Array1 [4].SetActive (false);
		Points_Array1 [5].SetActive (false);
		
		Points_Array2 [0].GetComponent<bl_MiniMapItem> ().HideItem ();
		Points_Array2 [1].GetComponent<bl_MiniMapItem> ().HideItem ();
		Points_Array2 [2].GetComponent<bl_MiniMapItem> ().HideItem ();
		Points_Array2 [3].GetComponent<bl_MiniMapItem> ().HideItem ();
		Points_Array2 [4].GetComponent<bl_MiniMapItem> ().HideItem ();
		Points_Array2 [5].GetComponent<bl_MiniMapItem> ().HideItem ();
		
		Points_Array2 [0].SetActive (false);
		Points_Array2 [1].SetActive (false);
		Points_Array2 [2].SetActive (false);
		Points_Array2 [3].SetActive (false);
		Points_Array2 [4].SetActive (false);
		Points_Array2 [5].SetActive (false);
		
		Characters_Array [0].SetActive (false);
		Characters_Array [1].SetActive (false);
		Characters_Array [2].SetActive (false);
		Characters_Array [3].SetActive (false);
		Characters_Array [4].SetActive (false);
		Characters_Array [5].SetActive (false);

		Characters_Array1 [0].SetActive (false);
		Characters_Array1 [1].SetActive (false);
		Characters_Array1 [2].SetActive (false);
		Characters_Array1 [3].SetActive (false);
		Characters_Array1 [4].SetActive (false);
		Characters_Array1 [5].SetActive (false);

		// Writing Random_P as well keeps Update's first branch pointed at the pair shown here, so
		// the next Majic timer hides this pair and not the old one.
		Random_P = Random_P3 = Random.Range (0, 6);
		
		// Every case calls HideItem on the five unchosen Points_Array1 entries; in case 0 the
		// chosen point is activated before those calls, in the other cases after them.
		if (Random_P3 == 0) {
			Points_Array1 [0].SetActive (true);
			Points_Array1 [1].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [2].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [3].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [4].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [5].GetComponent<bl_MiniMapItem> ().HideItem ();
			
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (true);
			
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P3 == 1) {
			
			Points_Array1 [0].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [2].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [3].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [4].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [5].GetComponent<bl_MiniMapItem> ().HideItem ();
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (true);
			Points_Array1 [2].SetActive (false);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (true);
			
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P3 == 2) {
			
			Points_Array1 [0].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [1].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [3].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [4].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [5].GetComponent<bl_MiniMapItem> ().HideItem ();
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (true);
			
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (true);
			
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);

		} else if (Random_P3 == 3) {
			
			Points_Array1 [0].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [1].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [2].GetComponent<bl_MiniMapItem> ().HideItem ();
			
			Points_Array1 [4].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [5].GetComponent<bl_MiniMapItem> ().HideItem ();
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (true);
			
			Points_Array1 [4].SetActive (false);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			
			Characters_Array [3].SetActive (true);
			Characters_Array [4].SetActive (false);
			Characters_Array [5].SetActive (false);
		} else if (Random_P3 == 4) {
			
			Points_Array1 [0].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [1].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [2].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [3].GetComponent<bl_MiniMapItem> ().HideItem ();
			
			Points_Array1 [5].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (false);
			
			Points_Array1 [4].SetActive (true);
			Points_Array1 [5].SetActive (false);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			
			Characters_Array [4].SetActive (true);
			Characters_Array [5].SetActive (false);
		} else if (Random_P3 == 5) {
			
			Points_Array1 [0].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [1].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [2].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [3].GetComponent<bl_MiniMapItem> ().HideItem ();
			Points_Array1 [4].GetComponent<bl_MiniMapItem> ().HideItem ();
			
			Points_Array1 [0].SetActive (false);
			Points_Array1 [1].SetActive (false);
			Points_Array1 [2].SetActive (false);
			Points_Array1 [3].SetActive (false);
			Points_Array1 [4].SetActive (false);
			
			Points_Array1 [5].SetActive (true);
			
			Characters_Array [0].SetActive (false);
			Characters_Array [1].SetActive (false);
			Characters_Array [2].SetActive (false);
			Characters_Array [3].SetActive (false);
			Characters_Array [4].SetActive (false);
			
			Characters_Array [5].SetActive (true);
		}
	}
	/// <summary>
	/// Every one of the six branches turns off all six Points_Array2 entries, so any Random_P2 from
	/// 0 to 5 gives the same result; any other value changes nothing.
	/// </summary>
	private void Random_Points3 ()
	{
		if (Random_P2 == 0) {
			Points_Array2 [0].SetActive (false);
			
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (false);
			
			Points_Array2 [3].SetActive (false);
			Points_Array2 [4].SetActive (false);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 1) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			
			Points_Array2 [2].SetActive (false);
			Points_Array2 [3].SetActive (false);
			
			Points_Array2 [4].SetActive (false);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 2) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			
			Points_Array2 [2].SetActive (false);
			Points_Array2 [3].SetActive (false);
			
			Points_Array2 [4].SetActive (false);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 3) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (false);
			
			Points_Array2 [3].SetActive (false);
			Points_Array2 [4].SetActive (false);
			
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 4) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (false);
			Points_Array2 [3].SetActive (false);
			
			Points_Array2 [4].SetActive (false);
			Points_Array2 [5].SetActive (false);
		} else if (Random_P2 == 5) {
			
			Points_Array2 [0].SetActive (false);
			Points_Array2 [1].SetActive (false);
			Points_Array2 [2].SetActive (false);
			Points_Array2 [3].SetActive (false);
			Points_Array2 [4].SetActive (false);
			

			Points_Array2 [5].SetActive (false);
		}
	}
	/// <summary>
	/// The three branches form an else-if chain: a firing Majic timer takes precedence over a
	/// NoGameOver reroll, and both take precedence over the Majic1 stage in that frame.
	/// </summary>
	private void Update () {
	
		// With a fixed step of 0.02 s, 150 physics steps inside a Majic trigger bring time_stay to
		// 3.0, and this branch runs on the next frame; a value that jumps past 4 without landing
		// in the window does not trigger it.
		if (time_stay >= 3f && time_stay <= 4f) {

			PlayerPrefs.SetString ("Timer_Start", "True");
	
			// Only the pair at Random_P is turned off; Random_Points2 then activates one
			// second-stage point.
			if (Random_P ==  0) {
				Points_Array1 [0].SetActive(false);

				Characters_Array [0].SetActive (false);
				
				Random_Points2 ();
			}
			
			else if (Random_P == 1) {
				
				Points_Array1 [1].SetActive(false);


				Characters_Array [1].SetActive (false);
				
				Random_Points2 ();
			}
			
			else if (Random_P == 2) {
				
				Points_Array1 [2].SetActive(false);

				Characters_Array [2].SetActive (false);
				
				Random_Points2 ();
			}
			
			else if (Random_P == 3) {
				
				Points_Array1 [3].SetActive(false);

				Characters_Array [3].SetActive (false);
				
				Random_Points2 ();
			}
			
			else if (Random_P == 4) {
				
				Points_Array1 [4].SetActive(false);

				Characters_Array [4].SetActive (false);
				
				Random_Points2 ();
			}
			
			else if (Random_P == 5) {
				
				Points_Array1[5].SetActive(false);

				Characters_Array [5].SetActive (false);
				
				Random_Points2 ();
			}
			// The reset means a second pass needs another full 3 seconds of staying in the
			// trigger.
			time_stay = 0;
		}
		
		else if (PlayerPrefs.GetString ("NoGameOver") == "True") {
			print ("random_timer");
			TextureBool = true;
			Random_Points2_Timer ();
			PlayerPrefs.SetString ("NoGameOver", "False");
		}
		
		
		else if(time_stay1 > 3f) {
			if (Sounds_Bool == true) {
				Random_Sounds ();
				Sounds_Bool = false;
			}
			// For example, Random_P2 = 2 turns on Characters_Array1[2] each frame, and
			// Random_Points3 keeps every Points_Array2 entry off.
			if (Random_P2 == 0) {
				
				
				Characters_Array1 [0].SetActive (true);
				
				
				Random_Points3 ();
			} 
			
			else if (Random_P2 == 1) {
				
				
				Characters_Array1 [1].SetActive (true);
				
				
				Random_Points3 ();
			}
			
			else if (Random_P2 == 2) {
				
				
				Characters_Array1 [2].SetActive (true);
				
				
				Random_Points3 ();
			}
			
			else if (Random_P2 == 3) {
				
				
				Characters_Array1 [3].SetActive (true);
				
				
				Random_Points3 ();
			}
			
			else if (Random_P2 == 4) {
				
				
				Characters_Array1 [4].SetActive (true);
				
				
				Random_Points3 ();
			}
			
			else if (Random_P2 == 5) {
				
				
				Characters_Array1 [5].SetActive (true);
				
				
				Random_Points3 ();
			}
		}

		// While the flag is true, each frame queues another DisableCreate1 call; the first to run,
		// 10 seconds after the flag was set, clears it and stops new calls from being queued.
		if (Create_Audiance_Majic) {

			Invoke ("DisableCreate1", 10f);

		}
	}
	/// <summary>
	/// Called only through the Invoke by name in Update, so the method name must match that string.
	/// </summary>
	void DisableCreate1 ()
	{
		Create_Audiance_Majic = false;
	}
	/// <summary>
	/// Invoke runs on scaled time, so after timeScale is set to 0 here, any further queued calls on
	/// this object wait until time runs again.
	/// </summary>
	void EnableComplete ()
	{
		PlayerPrefs.SetString("LevelComplete","True");
		Time.timeScale = 0f;
	}
	
	/// <summary>
	/// OnTriggerStay runs on each physics step while the other collider stays inside, and in that
	/// callback Time.deltaTime gives the fixed step, so the totals grow in physics time.
	/// </summary>
	void OnTriggerStay(Collider collision) {
		if (collision.gameObject.tag == "Majic") {
			collision.gameObject.GetComponent<bl_MiniMapItem>().HideItem();
			// For example, with a 0.02 s step, 150 steps add 3.0 to time_stay.
			time_stay+= Time.deltaTime;
			if (Sound1 == true) {
				audio.PlayOneShot (Glow_Sound, 2f);
				Sound1 = false;
			}
		}
		
		else if (collision.gameObject.tag == "Majic1") {
						
			
			// Runs on every physics step in the trigger, so several EnableComplete calls are
			// queued; the first runs 4 seconds after the first step.
			Invoke ("EnableComplete", 4f);
		
		
		// Records the current scene as cleared under a key named after it; scenes not named Level1
		// to Level7 set nothing.
		if (Application.loadedLevelName == "Level1") {
			PlayerPrefs.SetString ("Level1", "True");
			} else if (Application.loadedLevelName == "Level2") {
			PlayerPrefs.SetString ("Level2", "True");
			} else if (Application.loadedLevelName == "Level3") {
			PlayerPrefs.SetString ("Level3", "True");
			} else if (Application.loadedLevelName == "Level4") {
			PlayerPrefs.SetString ("Level4", "True");
			} else if (Application.loadedLevelName == "Level5") {
			PlayerPrefs.SetString ("Level5", "True");
			} else if (Application.loadedLevelName == "Level6") {
			PlayerPrefs.SetString ("Level6", "True");
		}else if (Application.loadedLevelName == "Level7") {
			PlayerPrefs.SetString ("Level7", "True");
		}
			time_stay1 += Time.deltaTime;
			// HideItem is called on the collided object's bl_MiniMapItem, so that object needs
			// one.
			collision.gameObject.GetComponent<bl_MiniMapItem>().HideItem();
			if (Sound2 == true) {
				// The reward is given only when NoGameOver is "False"; otherwise AudianceDropped
				// is set to "False", and the Sound2 latch stops either path from running again.
				if(PlayerPrefs.GetString("NoGameOver") == "False") {
					if(Dollars_bool == true) {
						// Dollars is overwritten with 500 and then read back, so a Dollars_Total
						// of 1000 becomes 1500.
						PlayerPrefs.SetInt ("Dollars", 500);
						PlayerPrefs.SetInt ("Dollars_Total", PlayerPrefs.GetInt ("Dollars_Total") + PlayerPrefs.GetInt ("Dollars"));
						Dollars_bool = false;
					}
					PlayerPrefs.SetString ("AudianceDropped", "True");
					
				}
				
				else {
					PlayerPrefs.SetString ("AudianceDropped", "False");
					
				}
				audio.PlayOneShot (Glow_Sound, 2f);
				Sound2 = false;
			}
		}



	}
	/// <summary>
	/// A "Girl" collision sets game over 2 seconds later rather than immediately.
	/// </summary>
	void OnCollisionEnter (Collision other)
	{
		if (other.gameObject.tag == "Girl" ) {
			Invoke("gameover",2f);
		}
	}
	/// <summary>
	/// Other code must read the exact key "GameOverr", spelled with the double r.
	/// </summary>
	void gameover ()
	{
		PlayerPrefs.SetString("GameOverr","True");
	}
	/// <summary>
	/// Pauses the game, adds 250 to Dollars (a stored 500 becomes 750) and makes OnGUI draw the
	/// full-screen win texture.
	/// </summary>
	void EnableSuccess ()
	{
		Time.timeScale = 0f;
		PlayerPrefs.SetString ("LevelComplete", "True");
		PlayerPrefs.SetInt ("Dollars", PlayerPrefs.GetInt ("Dollars") + 250);
		Successbool = true;
	}
	void EnableLight ()
	{
	}
	/// <summary>
	/// Narrows the main camera's field of view and stores stage 1 in the "Counter" key, which Start
	/// resets to 0.
	/// </summary>
	void EnableMajicBool ()
	{
		Camera.main.fieldOfView = 50f;
		PlayerPrefs.SetInt ("Counter", 1);

		Destroy_Audiance_Majic = true;
		
		
	}
	void EnableMajic1Bool ()
	{
		Camera.main.fieldOfView = 50f;
		PlayerPrefs.SetInt ("Counter", 2);
		// The coin clip plays only when the frame number is a multiple of 3: frame 300 plays it,
		// frame 301 does not.
		if (Time.frameCount % 3 == 0)
			{
				audio.PlayOneShot (CoinSound, 0.3f);
			}
		PlayerPrefs.SetString ("AudianceDropped", "True");
		// Setting this starts Update's scheduling of DisableCreate1, which clears the flag after
		// 10 seconds.
		Create_Audiance_Majic = true;
		
		
	}
	/// <summary>
	/// Resources.Load returns null when no asset with that name exists in a Resources folder, and
	/// the as cast also yields null on a type mismatch.
	/// </summary>
	private void LoadResources()
	{
		Girl_Sound = Resources.Load ("GirlCrashSound", typeof(AudioClip)) as AudioClip;
		SuccessfulTexture = Resources.Load ("gamewinbg") as Texture;
	}
	void DisableTexture ()
	{
		TextureBool = false;
	}
	/// <summary>
	/// OnGUI can run several times per frame, and each run while TextureBool is true queues another
	/// DisableTexture, so the image hides 4 seconds after it first appears.
	/// </summary>
	void OnGUI ()
	{
		if(Successbool == true) {
			GUI.DrawTexture(new Rect(0f,0f,Screen.width * 1f,Screen.height*1f),SuccessfulTexture);
		}
		if(TextureBool == true)
		{
			// Centered horizontally and placed from 40% down the screen; on a 1920x1080 screen the
			// rectangle starts at (480, 432) and is 960 by 270 pixels.
			GUI.DrawTexture(new Rect(Screen.width * 0.25f,Screen.height*0.4f,Screen.width * 0.5f,Screen.height*0.25f),Timer_Texture);
			Invoke ("DisableTexture",4f);
		}
	}
}
