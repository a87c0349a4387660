/*
 * Runs a Unity main menu by turning panels and buttons on and off from public UI callbacks, and
 * keeps choices and progress in PlayerPrefs. Start hides almost everything and leaves the four
 * main buttons showing. Callbacks such as Play_Bg, profile_bg, SettingsBg and Back_Bg each set a
 * complete panel layout. Two carousels share state with Update: viewing a car in Levels_counter
 * sets loading_counter, and Count_Levels picks the level that Loading_Screen starts through a
 * timed loading count in Update. Update also copies the sound_bool and music_bool toggles into
 * PlayerPrefs every frame, and while profile_bool is set it draws a rank and a play time from
 * saved stats.
 */
using UnityEngine;

using UnityEngine.UI;
public class MenuManger : MonoBehaviour {
	
	/// <summary>
	/// Index of the level carousel. Levels_Count and the scene switch in Update understand 0 to 6.
	/// </summary>
	int Count_Levels=0;
	public GameObject Sound_On,Sound_Off;
	public GameObject Dollars_GameObject,Locked_Cars,Select_button;
	/// <summary>
	/// Set by Loading_Screen. While true, Update advances time and the loading text.
	/// </summary>
	bool loading_bool=false;
	public static bool txt_bool=true;
	/// <summary>
	/// Seconds spent on the loading screen. Once it reaches 12, Update loads a scene.
	/// </summary>
	float time;
	public GameObject loading_image;
	/// <summary>
	/// Hours, minutes and seconds of the saved total play time, filled in by Update for the profile
	/// panel.
	/// </summary>
	int hr=0,min=0,sec=0;
	public Text hr_text;
	/// <summary>
	/// once stays true until Update has worked out hr, so hr is only computed once per instance.
	/// </summary>
	bool once=false,once1=false;
	int hr1=0,min1=0,sec1=0;
	public AudioClip Sound_Clicked;
	bool profile_bool=false;
	public GameObject background_menus;
	public GameObject Profile_bg,Share_bg,MoreApps_bg,Settings_bg,Credit_bg;
	public GameObject Share_button,MoreApps_button,Settings_button,Play_button;
	public GameObject Profile_button_copy,Share_button_copy,MoreApps_button_copy,Settings_button_copy,Credit_button_copy;
	public GameObject Back_button;
	public GameObject Settings_Background,Play_Background;
	public GameObject Missions,Credit_Background,Back_play,MoreApps_Bg;
	public Text Current_Rank,Next_Rank;
	public GameObject Dialogue_Delete,Delete_Button;
	public GameObject Quit_Button,Quit_Profile,quit_back_button;
	public GameObject Missions_bg,Icon1,Icon2,Icon3,Icon4,Icon5,Level1,Level2,Level3;
	/// <summary>
	/// Index of the car carousel (0 to 2), changed by counter_button and counter_button_back and
	/// shown by Levels_counter.
	/// </summary>
	int counter_cars=0;
	public GameObject Back_Levels_Button,Next_Levels_Button,Loading_Bg;
	public GameObject Levels_Locked;
	public Text Loading_Text;
	public GameObject Sfx_button_Off,Music_button_Off;
	/// <summary>
	/// Static, so the sound toggle survives a scene reload. Update writes it to the SoundOn key
	/// every frame.
	/// </summary>
	public static bool sound_bool=true;
	/// <summary>
	/// Instance field, so it starts as true again in each newly loaded menu. Update writes it to
	/// the MusicOn key.
	/// </summary>
	bool music_bool=true;
	/// <summary>
	/// Levels_counter sets this to 1. Loading_Screen only starts the timed load when it is 1.
	/// </summary>
	int loading_counter=0;
	public GameObject Locked_Text,Locked_Text1,Locked_Text2,Locked_Text3,Locked_Text4,Locked_Text5,Locked_Text6;
		/// <summary>
		/// Puts the menu into its starting layout: main buttons showing, every sub-panel, carousel
		/// and loading element hidden, and both carousel counters reset to 0.
		/// </summary>
		public void Start (){
		Levels_Locked.SetActive (false);
		Select_button.SetActive(false);
		Dollars_GameObject.SetActive(true);
		Locked_Cars.SetActive(false);
			Sound_On.SetActive(false);
			Sound_Off.SetActive(true);
		Count_Levels=0;
		Forward_Levels.SetActive(false);
		Backward_Levels.SetActive(false);
		Loading.SetActive(false);
		Play_butt.SetActive(false);
		Levels1.SetActive(false);
		Levels2.SetActive(false);
		Levels3.SetActive(false);
		Levels4.SetActive(false);
		Levels5.SetActive(false);
		Levels6.SetActive(false);
		Levels7.SetActive(false);
		Back_Levels.SetActive(false);
		Jobs.SetActive(false);
		Levels.SetActive(false);
			quit_bool=false;
		time=0;
		// Update overwrites this on the first frame if SoundOn reads exactly "True" or "False".
		// Update also writes SoundOn on that same frame, so by the second frame the key always
		// holds one of the two.
		AudioListener.volume=0;

			loading_counter=0;

			Locked_Text.SetActive(false);
			Locked_Text1.SetActive(false);
			Locked_Text2.SetActive(false);
			Locked_Text3.SetActive(false);
			Locked_Text4.SetActive(false);
			Locked_Text5.SetActive(false);
			Locked_Text6.SetActive(false);

			// SoundOn controls Music_button_Off and MusicOn controls Sfx_button_Off. Update uses
			// the same pairing.
			if (PlayerPrefs.GetString("SoundOn")=="True"){
				Music_button_Off.SetActive(false);
			}else{
				Music_button_Off.SetActive(true);
			}
			if (PlayerPrefs.GetString("MusicOn")=="True"){
				Sfx_button_Off.SetActive(false);
			}else{
				Sfx_button_Off.SetActive(true);
			}
		Loading_Bg.SetActive(false);
		Back_Levels_Button.SetActive(false);
		Next_Levels_Button.SetActive(false);
		counter_cars=0;
		Level1.SetActive(false);
		Level2.SetActive(false);
		Level3.SetActive(false);
		Icon1.SetActive(false);
		Icon2.SetActive(false);
		Icon3.SetActive(false);
		Icon4.SetActive(false);
		Icon5.SetActive(false);
		Missions_bg.SetActive(false);
		quit_back_button.SetActive(false);
		Quit_Profile.SetActive(false);
		Delete_Button.SetActive(false);
		Back_play.SetActive(false);
		Dialogue_Delete.SetActive(false);
		MoreApps_Bg.SetActive(false);
		Missions.SetActive(false);
		Credit_Background.SetActive(false);
		Play_Background.SetActive(false);
		Settings_Background.SetActive(false);
		Back_button.SetActive(false);
		Profile_bg.SetActive(false);
		Share_bg.SetActive(false);
		MoreApps_bg.SetActive(false);
		Settings_bg.SetActive(false);
		Credit_bg.SetActive(false);
		Share_button.SetActive(true);
		MoreApps_button.SetActive(true);
		Settings_button.SetActive(true);
		Play_button.SetActive(true);
		Profile_button_copy.SetActive(false);
		Share_button_copy.SetActive(false);
		MoreApps_button_copy.SetActive(false);
		Settings_button_copy.SetActive(false);
		Credit_button_copy.SetActive(false);
		background_menus.SetActive(false);
		once=true;
		once1=true;
		profile_bool=false;
		loading_image.SetActive(false);
		loading_bool=false;

		// All seven LevelNCleared keys are written as "True" on every Start. These keys are
		// separate from the "LevelN" keys that gate the level carousel.
		PlayerPrefs.SetString("Level1Cleared","True");
		PlayerPrefs.SetString("Level2Cleared","True");
		PlayerPrefs.SetString("Level3Cleared","True");
		PlayerPrefs.SetString("Level4Cleared","True");
		PlayerPrefs.SetString("Level5Cleared","True");
		PlayerPrefs.SetString("Level6Cleared","True");
		PlayerPrefs.SetString("Level7Cleared","True");
				// Restores normal time in case the scene that was loaded before left it paused.
				Time.timeScale=1;
		}
			public GameObject Forward_Levels,Backward_Levels;
			public GameObject Levels1,Levels2,Levels3,Levels4,Levels5,Levels6,Levels7;
			public GameObject Play_butt;
			public GameObject Loading;
			/// <summary>
			/// Has no upper limit. Values above 6 match no case in Levels_Count and no scene in
			/// Update, so a caller has to call Levels_Count afterwards to refresh the view.
			/// </summary>
			public void Forward_Counter(){
				Count_Levels=Count_Levels+1;
			}
			/// <summary>
			/// Stops at 0, so going back from the first level does nothing.
			/// </summary>
			public void Backward_Counter(){
				if (Count_Levels>0){
					Count_Levels=Count_Levels-1;
				}
			}
			public GameObject Levels,Jobs;
			/// <summary>
			/// Shows the level panel at index Count_Levels. For n of 1 or more, the panel is
			/// playable only if the key "Level{n}" is "True", which is the flag named after the
			/// level before it. For example, Count_Levels 2 checks "Level2" and shows Levels3. A
			/// locked panel shows Levels_Locked and hides Play_butt.
			/// </summary>
			public void Levels_Count()
			{
				switch(Count_Levels){
				case 0:
					Forward_Levels.SetActive(true);
				Levels_Locked.SetActive(false);
				Play_butt.SetActive(true);
					Backward_Levels.SetActive(false);
					// Both branches do the same thing, so the first level can always be played.
					if(PlayerPrefs.GetString("Level1")=="True") {

						Levels1.SetActive(true);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(false);

					}else{

						Levels1.SetActive(true);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(false);
					}
					break;
				case 1:
					Forward_Levels.SetActive(true);
					Backward_Levels.SetActive(true);
					if (PlayerPrefs.GetString("Level1")=="True"){
					Levels_Locked.SetActive(false);
					Play_butt.SetActive(true);
						Levels1.SetActive(false);
						Levels2.SetActive(true);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(false);
					}else{
					Levels_Locked.SetActive(true);
						Play_butt.SetActive(false);
						Levels1.SetActive(false);
						Levels2.SetActive(true);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(false);

					}
					break;
				case 2:
					// From here to case 6, the locked branches leave the forward and back arrows
					// as they were.
					if (PlayerPrefs.GetString("Level2")=="True"){
						Levels_Locked.SetActive(false);
						Play_butt.SetActive(true);
						Forward_Levels.SetActive(true);
						Backward_Levels.SetActive(true);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(true);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(false);
					}else{
						Levels_Locked.SetActive(true);
						Play_butt.SetActive(false);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(true);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(false);
					}
					break;
				case 3:
					if (PlayerPrefs.GetString("Level3")=="True"){
						Levels_Locked.SetActive(false);
						Play_butt.SetActive(true);
						Forward_Levels.SetActive(true);
						Backward_Levels.SetActive(true);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(true);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(false);
					}else{
						Levels_Locked.SetActive(true);
						Play_butt.SetActive(false);
					Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(true);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(false);
					}

					break;
				case 4: 
						if (PlayerPrefs.GetString("Level4")=="True"){
						Levels_Locked.SetActive(false);
						Play_butt.SetActive(true);
						Forward_Levels.SetActive(true);
						Backward_Levels.SetActive(true);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(true);
						Levels6.SetActive(false);
						Levels7.SetActive(false);
					}else{
						Levels_Locked.SetActive(true);
						Play_butt.SetActive(false);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(true);
						Levels6.SetActive(false);
						Levels7.SetActive(false);
					}
					break;
				case 5:
					if (PlayerPrefs.GetString("Level5")=="True"){
						Levels_Locked.SetActive(false);
						Play_butt.SetActive(true);
						Forward_Levels.SetActive(true);
						Backward_Levels.SetActive(true);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(true);
						Levels7.SetActive(false);
						}else{
						Levels_Locked.SetActive(true);
						Play_butt.SetActive(false);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(true);
						Levels7.SetActive(false);
					}
				break;
				case 6:
				if (PlayerPrefs.GetString("Level6")=="True"){
						Levels_Locked.SetActive(false);
						Play_butt.SetActive(true);
						// The last level hides the forward arrow, so Count_Levels can only pass 6
						// if Forward_Counter is called some other way.
						Forward_Levels.SetActive(false);
						Backward_Levels.SetActive(true);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(true);
					}else{
						Levels_Locked.SetActive(true);
						Play_butt.SetActive(false);
						Levels1.SetActive(false);
						Levels2.SetActive(false);
						Levels3.SetActive(false);
						Levels4.SetActive(false);
						Levels5.SetActive(false);
						Levels6.SetActive(false);
						Levels7.SetActive(true);

					}
					break;
				}
			}
			public GameObject Back_Levels;
			/// <summary>
			/// Leaves the level picker for the Missions panel and hides every level panel,
			/// Play_butt and the lock overlay.
			/// </summary>
			public void Back_Levelss(){
			Levels_Locked.SetActive(false);
				Play_butt.SetActive(false);
				Back_Levels.SetActive(false);
				Levels.SetActive(false);
				Missions.SetActive(true);
				Jobs.SetActive(false);
				Levels1.SetActive(false);
				Levels2.SetActive(false);
				Levels3.SetActive(false);
				Levels4.SetActive(false);
				Levels5.SetActive(false);
				Levels6.SetActive(false);
				Levels7.SetActive(false);
			}
			/// <summary>
			/// Opens the level picker at the first level and resets Count_Levels to 0. It shows
			/// Levels1 directly without calling Levels_Count.
			/// </summary>
			public void Levels_Loading(){
				Count_Levels=0;
				Forward_Levels.SetActive(true);
				Play_butt.SetActive(true);
				Levels1.SetActive(true);
				Back_Levels.SetActive(true);
				Levels.SetActive(true);
				Missions.SetActive(false);
				Jobs.SetActive(true);
			}
			/// <summary>
			/// Opens a fixed share link in the system browser.
			/// </summary>
			public void Share_Open(){
			Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.snowtaxi");
			}
			/// <summary>
			/// Works from the current MusicOn value: "True" sets both volumes to 1, any other value
			/// writes "False" and mutes. audio is the AudioSource on this GameObject. Update sets
			/// AudioListener.volume from SoundOn every frame, so here only the audio.volume change
			/// lasts.
			/// </summary>
			public void Music_Sound_Off(){
				if (PlayerPrefs.GetString("MusicOn")=="True"){
					PlayerPrefs.SetString("MusicOn","True");
					AudioListener.volume=1;
					audio.volume=1;
					Music_button_Off.SetActive(true);
					print("Music On");
				}else {
					audio.volume=0;
					PlayerPrefs.SetString("MusicOn","False");
					AudioListener.volume=0;
					Music_button_Off.SetActive(false);
					print("Music Off");
				}
			}
			bool quit_bool=false;
			/// <summary>
			/// Hides the picker and shows Loading. The timed scene load in Update only starts if
			/// loading_counter is 1, which means Levels_counter has run. Otherwise loading_bool
			/// stays false and time never advances.
			/// </summary>
			public void Loading_Screen(){

				Backward_Levels.SetActive(false);
				Forward_Levels.SetActive(false);
					Levels1.SetActive(false);
					Levels2.SetActive(false);
					Levels3.SetActive(false);
					Levels4.SetActive(false);
					Levels5.SetActive(false);
					Levels6.SetActive(false);
					Levels7.SetActive(false);
					Loading.SetActive(true);
					Levels1.SetActive(false);
						Play_butt.SetActive(false);
						Back_Levels.SetActive(false);
				if (loading_counter==1){
					loading_bool=true;
					Loading_Bg.SetActive(true);
				}else {
					loading_bool=false;
					Loading_Bg.SetActive(false);
				}
			}
			/// <summary>
			/// Shows the car at counter_cars. The back arrow shows for cars 1 to 2 and the next
			/// arrow for cars 0 to 1. Car 0 can always be chosen. Car 1 needs Dollars_Total of 2000
			/// or more, and car 2 needs 5000 or more. For example, with 3000 dollars, cars 0 and 1
			/// can be selected and car 2 is locked. The Cars key is set to 1 to 3 even for a locked
			/// car, and no dollars are taken here.
			/// </summary>
			public void Levels_counter(){
				
				if (counter_cars>0&&counter_cars<=2){
					Back_Levels_Button.SetActive(true);
				}else{
					Back_Levels_Button.SetActive(false);
				}
				
				if (counter_cars>=0&&counter_cars<=1){
					Next_Levels_Button.SetActive(true);
				}else {
					Next_Levels_Button.SetActive(false);
				}
				switch (counter_cars){
				case 0:
					Select_button.SetActive(true);
					Level1.SetActive(true);
					Level2.SetActive(false);
					Level3.SetActive(false);
					PlayerPrefs.SetInt("Cars",1);
					Locked_Cars.SetActive(false);
					loading_counter=1;
					break;
				case 1:
					if (PlayerPrefs.GetInt("Dollars_Total")>=2000){
						Select_button.SetActive(true);
						Locked_Cars.SetActive(false);
					}else{
						Select_button.SetActive(false);
						Locked_Cars.SetActive(true);

					}
					PlayerPrefs.SetInt("Cars",2);
					Level1.SetActive(false);
					Level2.SetActive(true);
					Level3.SetActive(false);
					loading_counter=1;
					break;
				case 2:
					if (PlayerPrefs.GetInt("Dollars_Total")>=5000){
						Select_button.SetActive(true);
						Locked_Cars.SetActive(false);
					}else{
						Select_button.SetActive(false);
						Locked_Cars.SetActive(true);
					}
					PlayerPrefs.SetInt("Cars",3);
					Level1.SetActive(false);
					Level2.SetActive(false);
					Level3.SetActive(true);
					loading_counter=1;
					break;
				}
				
				}
			/// <summary>
			/// Goes forward and wraps: 2 becomes 3, which resets to 0. Levels_counter has to be
			/// called to show the new car.
			/// </summary>
			public void counter_button(){
			counter_cars=counter_cars+1;
			print(counter_cars);
			if (counter_cars>2){
				counter_cars=0;
				}
				
			}
				 
			/// <summary>
			/// Only moves back from 1 or 2, so at 0 it stays put and does not wrap to the last car.
			/// </summary>
			public void counter_button_back(){
			if (counter_cars>0&&counter_cars<3){
					counter_cars=counter_cars-1;
		}
	}
			/// <summary>
			/// Shows the quit confirmation panel and hides the main buttons, including Quit_Button
			/// itself.
			/// </summary>
			public void Quit_background(){
				Quit_Profile.SetActive(true);
				quit_back_button.SetActive(true);
				Share_button.SetActive(false);
				Settings_button.SetActive(false);
				MoreApps_button.SetActive(false);

				Play_button.SetActive(false);
				Quit_Button.SetActive(false);
			}
	/// <summary>
	/// Switches from the main menu to the mission screen. It hides the dollar display, every main
	/// and copy button, and every side panel.
	/// </summary>
	public void Play_Bg(){
		Dollars_GameObject.SetActive(false);
		Quit_Button.SetActive(false);
		Missions_bg.SetActive(true);
		Quit_Button.SetActive(false);
		Back_play.SetActive(true);
		Missions.SetActive(true);
		Play_Background.SetActive(true);


		Back_button.SetActive(false);
		Settings_Background.SetActive(false);
		Back_button.SetActive(false);

		Profile_bg.SetActive(false);
		Share_bg.SetActive(false);
		MoreApps_bg.SetActive(false);
		Settings_bg.SetActive(false);
		Credit_bg.SetActive(false);
		
		Share_button.SetActive(false);
		MoreApps_button.SetActive(false);
		Settings_button.SetActive(false);
		Play_button.SetActive(false);
		
		Profile_button_copy.SetActive(false);
		Share_button_copy.SetActive(false);
		MoreApps_button_copy.SetActive(false);
		Settings_button_copy.SetActive(false);
		Credit_button_copy.SetActive(false);
	}

	/// <summary>
	/// Goes back to the main menu and resets the car carousel to 0. loading_counter is not reset,
	/// so it stays 1 once any car has been viewed.
	/// </summary>
	public void back_playy(){
		Dollars_GameObject.SetActive(true);
			Quit_Button.SetActive(true);
		counter_cars=0;
			Quit_Button.SetActive(true);
			Loading_Bg.SetActive(false);
		Missions_bg.SetActive(false);
		Back_play.SetActive(false);
		Play_Background.SetActive(false);
		Missions.SetActive(false);
		Credit_Background.SetActive(false);
		Play_Background.SetActive(false);
		Settings_Background.SetActive(false);
		Back_button.SetActive(false);
		
		Profile_bg.SetActive(false);
		Share_bg.SetActive(false);
		MoreApps_bg.SetActive(false);
		Settings_bg.SetActive(false);
		Credit_bg.SetActive(false);
		
		Share_button.SetActive(true);
		MoreApps_button.SetActive(true);
		Settings_button.SetActive(true);
		Play_button.SetActive(true);
		
		Profile_button_copy.SetActive(false);
		Share_button_copy.SetActive(false);
		MoreApps_button_copy.SetActive(false);
		Settings_button_copy.SetActive(false);
		Credit_button_copy.SetActive(false);
		background_menus.SetActive(false);
	}
	/// <summary>
	/// Setting profile_bool makes Update refresh the rank and play-time texts every frame while
	/// this panel is open. The copy buttons for the other side panels show, but not the one for
	/// profile.
	/// </summary>
	public void profile_bg(){
			Quit_Button.SetActive(false);
			profile_bool=true;
			Profile_bg.SetActive(true);
			Share_bg.SetActive(false);
			MoreApps_bg.SetActive(false);
			Settings_bg.SetActive(false);
			Credit_bg.SetActive(false);
		Delete_Button.SetActive(true);
			Share_button.SetActive(false);
			MoreApps_button.SetActive(false);
			Settings_button.SetActive(false);
			Play_button.SetActive(false);
			
			Profile_button_copy.SetActive(false);
			Share_button_copy.SetActive(true);
			MoreApps_button_copy.SetActive(true);
			Settings_button_copy.SetActive(true);
			Credit_button_copy.SetActive(true);
			
			Back_button.SetActive(true);
			
		}
	/// <summary>
	/// Same pattern as profile_bg for settings. Unlike the other panel openers, it leaves
	/// Settings_button visible.
	/// </summary>
	public void SettingsBg(){
		Quit_Button.SetActive(false);
		Profile_bg.SetActive(false);
		Share_bg.SetActive(false);
		MoreApps_bg.SetActive(false);
		Settings_bg.SetActive(true);
		Credit_bg.SetActive(false);
		
		Share_button.SetActive(false);
		MoreApps_button.SetActive(false);
		Settings_button.SetActive(true);
		Play_button.SetActive(false);
		
		Profile_button_copy.SetActive(true);
		Share_button_copy.SetActive(true);
		MoreApps_button_copy.SetActive(true);
		Settings_button_copy.SetActive(false);
		Credit_button_copy.SetActive(true);
		Back_button.SetActive(true);
		
	}
	/// <summary>
	/// Same pattern for credits. Every copy button shows except Credit_button_copy.
	/// </summary>
	public void CreditBg(){
		Quit_Button.SetActive(false);
		Profile_bg.SetActive(false);
		Share_bg.SetActive(false);
		MoreApps_bg.SetActive(false);
		Settings_bg.SetActive(false);
		Credit_bg.SetActive(true);

		Share_button.SetActive(false);
		MoreApps_button.SetActive(false);
		Settings_button.SetActive(false);
		Play_button.SetActive(false);
		
		Profile_button_copy.SetActive(true);
		Share_button_copy.SetActive(true);
		MoreApps_button_copy.SetActive(true);
		Settings_button_copy.SetActive(true);
		Credit_button_copy.SetActive(false);
		
		Back_button.SetActive(true);
		
	}
	/// <summary>
	/// Returns to the main layout from any side panel or the quit dialog. Clearing profile_bool
	/// stops Update from refreshing the rank and timer texts.
	/// </summary>
	public void Back_Bg(){
			Quit_Button.SetActive(true);
			quit_back_button.SetActive(false);
			Quit_Profile.SetActive(false);
			Quit_Button.SetActive(true);
		Delete_Button.SetActive(false);
			
			profile_bool=false;
			MoreApps_Bg.SetActive(false);
			Missions.SetActive(false);
			Profile_bg.SetActive(false);
			Share_bg.SetActive(false);
			MoreApps_bg.SetActive(false);
			Settings_bg.SetActive(false);
			Credit_bg.SetActive(false);
			
			Share_button.SetActive(true);
			MoreApps_button.SetActive(true);
			Settings_button.SetActive(true);
			Play_button.SetActive(true);
			
			Profile_button_copy.SetActive(false);
			Share_button_copy.SetActive(false);
			MoreApps_button_copy.SetActive(false);
			Settings_button_copy.SetActive(false);
			Credit_button_copy.SetActive(false);
			
			background_menus.SetActive(false);
			
			Back_button.SetActive(false);
		Settings_Background.SetActive(false);
		Credit_Background.SetActive(false);
		
	}
	/// <summary>
	/// First step of deleting a profile. It shows the confirmation dialog and hides the controls
	/// behind it. No_Delete undoes this, and Delete_Profile carries it out.
	/// </summary>
	public void Dialoguee_Delete(){
		Dialogue_Delete.SetActive(true);
		Delete_Button.SetActive(false);
		Back_button.SetActive(false);
		background_menus.SetActive(false);
		
	}
			public void No_Delete(){
				background_menus.SetActive(true);
				Dialogue_Delete.SetActive(false);
				Delete_Button.SetActive(true);
				Back_button.SetActive(true);
		}
			public void Credit_Open(){
			Credit_Background.SetActive(true);
		}
			public void Settings_Open(){
				Settings_Background.SetActive(true);
		}
			public void Menu_Open(){
				background_menus.SetActive(true);
			}
			/// <summary>
			/// Opens a fixed store page in the system browser.
			/// </summary>
			public void MoreApps_Open(){

			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			}
	/// <summary>
	/// The order inside Update matters. PlayerPrefs are read for the indicators and volume first,
	/// and the toggles are written back at the end. So a change made by Sound or Sound1 reaches
	/// AudioListener.volume one frame later.
	/// </summary>
	void Update () {
		if (PlayerPrefs.GetString("SoundOn")=="True"){
			Music_button_Off.SetActive(false);
		}else{
			Music_button_Off.SetActive(true);
		}
		if (PlayerPrefs.GetString("MusicOn")=="True"){
			Sfx_button_Off.SetActive(false);
		}else{
			Sfx_button_Off.SetActive(true);
		}
		// Forced every frame, so the menu keeps running even if something else pauses time.
		Time.timeScale=1;
		// The volume only changes for the exact strings "True" or "False". Any other value leaves
		// it as it was.
		if (PlayerPrefs.GetString("SoundOn")=="True"){
			AudioListener.volume=1;
		}else if(PlayerPrefs.GetString("SoundOn")=="False"){
			AudioListener.volume=0;
		}
		if (profile_bool==true){
		
		// Rank bands are 20 kills wide. For example, Total_Killed 45 gives the current rank
		// "Sergeant (SGT)" and the next rank "Staff  Sergeant (SSG)". At 140 or more the current
		// rank is the top one, and the next-rank text already shows the top rank from 120.
		if ((PlayerPrefs.GetInt("Total_Killed")>=0)&&(PlayerPrefs.GetInt("Total_Killed")<20)){
			Current_Rank.text="Private First Class";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=20)&&(PlayerPrefs.GetInt("Total_Killed")<40)){
					Current_Rank.text="Specialist (SPC)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=40)&&(PlayerPrefs.GetInt("Total_Killed")<60)){
						Current_Rank.text="Sergeant (SGT)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=60)&&(PlayerPrefs.GetInt("Total_Killed")<80)){
						Current_Rank.text="Staff  Sergeant (SSG)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=80)&&(PlayerPrefs.GetInt("Total_Killed")<100)){
						Current_Rank.text="Sergeant  First  Class (SFC)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=100)&&(PlayerPrefs.GetInt("Total_Killed")<120)){
						Current_Rank.text="Master  Sergeant (MSG)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=120)&&(PlayerPrefs.GetInt("Total_Killed")<140)){
						Current_Rank.text="First Sergeant (1SG)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=140)){
					Current_Rank.text="Sergeant Major (SGM)";
				}
				if (PlayerPrefs.GetInt("Total_Killed")<20){
					Next_Rank.text="Specilist(SPC)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=20)&&(PlayerPrefs.GetInt("Total_Killed")<40)){
					Next_Rank.text="Sergeant (SGT)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=40)&&(PlayerPrefs.GetInt("Total_Killed")<60)){
					Next_Rank.text="Staff  Sergeant (SSG)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=60)&&(PlayerPrefs.GetInt("Total_Killed")<80)){
					Next_Rank.text="Sergeant  First  Class (SFC)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=80)&&(PlayerPrefs.GetInt("Total_Killed")<100)){
					Next_Rank.text="Master  Sergeant (MSG)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=100)&&(PlayerPrefs.GetInt("Total_Killed")<120)){
					Next_Rank.text="First Sergeant (1SG)";
				}else if ((PlayerPrefs.GetInt("Total_Killed")>=120)){
					Next_Rank.text="Sergeant Major (SGM)";
				}
				// hr is worked out the first frame the total reaches 3600 seconds, then kept fixed
				// because once is cleared. Below one hour it keeps its starting value of 0.
				if ((Mathf.FloorToInt(PlayerPrefs.GetFloat("Total_Timer")))/60>=60&once==true){
				hr=(Mathf.FloorToInt(PlayerPrefs.GetFloat("Total_Timer")))/3600;
				once=false;
				}
				// Minutes within the current hour. For example, 3725 seconds gives 3725/60 = 62,
				// and 62 % 60 = 2.
				if ((Mathf.FloorToInt(PlayerPrefs.GetFloat("Total_Timer")))/60>=60){
				min=((Mathf.FloorToInt(PlayerPrefs.GetFloat("Total_Timer")))/60)%60;
				}else{
				min=(Mathf.FloorToInt(PlayerPrefs.GetFloat("Total_Timer")))/60;
				}
				sec=((Mathf.FloorToInt(PlayerPrefs.GetFloat("Total_Timer")))%60);
				// Each part below 10 gets a "0 " prefix, a zero followed by a space. For example,
				// 3725 seconds gives hr 1, min 2, sec 5, shown as "0 1 : 0 2 : 0 5". The second
				// group handles hours of 10 or more.
				if (hr<=9&min<=9&sec<=9){
				hr_text.text=("0 "+hr.ToString()+" : "+"0 "+min.ToString()+" : "+"0 "+sec.ToString());
				}else if (hr<=9&min<=9&sec>=10){
				hr_text.text=("0 "+hr.ToString()+" : "+"0 "+min.ToString()+" : "+sec.ToString());
				}else if (hr<=9&min>=10&sec<=9){
				hr_text.text=("0 "+hr.ToString()+" : "+min.ToString()+" : "+"0 "+sec.ToString());
				}else if (hr<=9&min>=10&sec>=10){
				hr_text.text=("0 "+hr.ToString()+" : "+min.ToString()+" : "+sec.ToString());
				}
				if (hr>=10&min<=9&sec<=9){
				hr_text.text=(hr.ToString()+" : "+"0 "+min.ToString()+" : "+"0 "+sec.ToString());
				}else if (hr>=10&min<=9&sec>=10){
				hr_text.text=(hr.ToString()+" : "+"0 "+min.ToString()+" : "+sec.ToString());
				}else if (hr>=10&min>=10&sec<=9){
				hr_text.text=(hr.ToString()+" : "+min.ToString()+" : "+"0 "+sec.ToString());
				}else if (hr>=10&min>=10&sec>=10){
				hr_text.text=(hr.ToString()+" : "+min.ToString()+" : "+sec.ToString());
				}
			}
		// Loading count: time grows in real seconds, and the text shows floor(8.4·time). At 12
		// seconds it reads 100, because 8.4·12 = 100.8.
		if (loading_bool==true){
			loading_image.SetActive(true);
			time=time+Time.deltaTime;
			Loading_Text.text=(Mathf.FloorToInt(8.4f*time)).ToString();
		}
		// This check is outside the loading_bool guard, but time only grows while loading_bool is
		// true.
		if (time>=12){
		// Count_Levels 0 always loads Level1. For n from 1 to 6, "Level{n+1}" loads only if
		// "Level{n}" is "True", the same gate used by Levels_Count. If no branch matches, nothing
		// loads and the check repeats every frame.
		if (Count_Levels==0){
		Application.LoadLevel("Level1");
		}else if (Count_Levels==1&&PlayerPrefs.GetString("Level1")=="True"){
					Application.LoadLevel("Level2");
				}else if (Count_Levels==2&&PlayerPrefs.GetString("Level2")=="True"){
					Application.LoadLevel("Level3");
				}else if (Count_Levels==3&&PlayerPrefs.GetString("Level3")=="True"){
					Application.LoadLevel("Level4");
				}else if (Count_Levels==4&&PlayerPrefs.GetString("Level4")=="True"){
					Application.LoadLevel("Level5");
				}else if (Count_Levels==5&&PlayerPrefs.GetString("Level5")=="True"){
					Application.LoadLevel("Level6");
				}else if (Count_Levels==6&&PlayerPrefs.GetString("Level6")=="True"){
					Application.LoadLevel("Level7");
				}
			}


		// Saves both toggles every frame. Because music_bool starts as true in each new instance,
		// MusicOn is written back to "True" when a scene loads unless Sound1 has been called
		// since.
		if (sound_bool==true){
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
			Sound_On.SetActive(true);
			Sound_Off.SetActive(false);
		}else if (sound_bool==false){
			Sound_On.SetActive(false);
			Sound_Off.SetActive(true);
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
			Music_button_Off.SetActive(true);
		}
		if (music_bool==true){
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
			Sfx_button_Off.SetActive(false);
		}else if (music_bool==false){
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
			Sfx_button_Off.SetActive(true);
		}
	}
	/// <summary>
	/// Starts a chain in which each step reveals one more icon and uses Invoke to call the next
	/// step by name after 0.5 seconds. All five icons show 2 seconds after Icon1. The name strings
	/// must match the method names exactly.
	/// </summary>
	void Enable_Icon1 () {
		Icon1.SetActive(true);
		Icon2.SetActive(false);
		Icon3.SetActive(false);
		Icon4.SetActive(false);
		Icon5.SetActive(false);
		Invoke ("Enable_Icon2", 0.5f);
	}
	void Enable_Icon2 () {
		Icon1.SetActive(true);
		Icon2.SetActive(true);
		Icon3.SetActive(false);
		Icon4.SetActive(false);
		Icon5.SetActive(false);
		Invoke ("Enable_Icon3", 0.5f);
	}
	void Enable_Icon3 () {
		Icon1.SetActive(true);
		Icon2.SetActive(true);
		Icon3.SetActive(true);
		Icon4.SetActive(false);
		Icon5.SetActive(false);
		Invoke ("Enable_Icon4", 0.5f);
	}
	void Enable_Icon4 () {
		Icon1.SetActive(true);
		Icon2.SetActive(true);
		Icon3.SetActive(true);
		Icon4.SetActive(true);
		Icon5.SetActive(false);
		Invoke ("Enable_Icon5", 0.5f);
	}
	void Enable_Icon5 () {
		Icon1.SetActive(true);
		Icon2.SetActive(true);
		Icon3.SetActive(true);
		Icon4.SetActive(true);
		Icon5.SetActive(true);
	}

	public void loading_func()
	{
	}

	/// <summary>
	/// Each of these opens a fixed store page in the system browser.
	/// </summary>
	public void Russing_Mafia_Url () { 
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame1&hl=en");
	}
	public void Dino_Url () { 
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame2&hl=en");
	}
	public void Plane_Url () { 
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame3&hl=en");
	}
	public void Zombie_Url () { 
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame4&hl=en");
	}
	public void Plane2_Url () { 
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame5&hl=en");
	}
	/// <summary>
	/// Plays the click clip at full scale through this GameObject's AudioSource, and only when
	/// SoundOn is "True".
	/// </summary>
	public void Sound_Buttons () { 
		if (PlayerPrefs.GetString("SoundOn")=="True"){
			print("Sound");
		audio.PlayOneShot(Sound_Clicked,1);
		}
	}
	/// <summary>
	/// Sets profile_bool so Update refreshes the profile texts, and uses Invoke to schedule
	/// Enable_Progress after 1 second.
	/// </summary>
	public void insert_profile(){
		profile_bool=true;
		Invoke("Enable_Progress",1);

	}
	void Enable_Progress(){

	}
	/// <summary>
	/// Runs after the delete dialog is confirmed. It restores the profile controls and resets the
	/// saved stats to 0. While profile_bool is set, the rank text drops back to the first band on
	/// the next Update.
	/// </summary>
	public void Delete_Profile(){
		background_menus.SetActive(true);
		Delete_Button.SetActive(true);
		Back_button.SetActive(true);
		Dialogue_Delete.SetActive(false);
		PlayerPrefs.SetInt("Total_Killed",0);
		PlayerPrefs.SetInt("Total_Player_Deaths",0);
		PlayerPrefs.SetInt("Total_Bullets_Counter",0);
		PlayerPrefs.SetFloat("Total_Timer",0);
		PlayerPrefs.SetFloat("Max_Time",0);


	}
	/// <summary>
	/// Shows the loading image by itself, without starting the loading timer.
	/// </summary>
	void Enable_Image(){
		loading_image.SetActive(true);

	}
			public void ShowMenu(Menu menu) {
			}
			public void objective_clicked(){
			}
			public void objective_clicked1(){
			}
			public void objective_clicked2(){
			}
			public void back_level(){
			}
			/// <summary>
			/// Writes "Level1" as "True". This unlocks index 1 (the second level panel) in
			/// Levels_Count and the Level2 scene switch in Update.
			/// </summary>
			public void Enable_Level1(){
			PlayerPrefs.SetString("Level1", "True");
	}
	
		public void Showothermenu(Menu menu){
	
	}
			public void Show_level_lock1(Menu menu){
	
	}
			public void Show_level_lock2(Menu menu){
		
	}
			public void Show_level_lock3(Menu menu){
		
	}
			public void Show_level_lock4(Menu menu){
		
	}
		 /// <summary>
		 /// Clears isOpen on the given menu, and does nothing if it is null.
		 /// </summary>
		 public void OtherMenu(Menu othermenu){
			if (othermenu != null)
			{
				othermenu.isOpen = false;
			}
		}

		/// <summary>
		/// Each Load_LevelN uses Invoke to load its scene one second later. The string must match
		/// the matching levelNload method name.
		/// </summary>
		public void Load_Level1(){
		Invoke("level1load",1);
	}
		public void Load_Level2(){
			Invoke("level2load",1);
		}
		public void Load_Level3(){
			Invoke("level3load",1);
		}
		public void Load_Level4(){
			Invoke("level4load",1);
		}
		public void Load_Level5(){
			Invoke("level5load",1);
		}
		/// <summary>
		/// Marks one lowercase "levelN" integer key as 1 and the other four as 0. PlayerPrefs keys
		/// are case-sensitive, so these are separate from the "LevelN" string flags.
		/// </summary>
		public void level1_prefs(){
			PlayerPrefs.SetInt("level1",1);
			PlayerPrefs.SetInt("level2",0);
			PlayerPrefs.SetInt("level3",0);
			PlayerPrefs.SetInt("level4",0);
			PlayerPrefs.SetInt("level5",0);
		}
		public void level2_prefs(){
			PlayerPrefs.SetInt("level1",0);
			PlayerPrefs.SetInt("level2",1);
			PlayerPrefs.SetInt("level3",0);
			PlayerPrefs.SetInt("level4",0);
			PlayerPrefs.SetInt("level5",0);
		}
		public void level3_prefs(){
			PlayerPrefs.SetInt("level1",0);
			PlayerPrefs.SetInt("level2",0);
			PlayerPrefs.SetInt("level3",1);
			PlayerPrefs.SetInt("level4",0);
			PlayerPrefs.SetInt("level5",0);
		}
		public void level4_prefs(){
			PlayerPrefs.SetInt("level1",0);
			PlayerPrefs.SetInt("level2",0);
			PlayerPrefs.SetInt("level3",0);
			PlayerPrefs.SetInt("level4",1);
			PlayerPrefs.SetInt("level5",0);
		}
		public void level5_prefs(){
			PlayerPrefs.SetInt("level1",0);
			PlayerPrefs.SetInt("level2",0);
			PlayerPrefs.SetInt("level3",0);
			PlayerPrefs.SetInt("level4",0);
			PlayerPrefs.SetInt("level5",1);
		}
		void level1load(){
			Application.LoadLevel("Level1");
		}
		void level2load(){
			Application.LoadLevel("Level2");
		}
		void level3load(){
			Application.LoadLevel("Level3");
		}
		void level4load(){
			Application.LoadLevel("Level4");
		}
		void level5load(){
			Application.LoadLevel("Level5");
		}
		/// <summary>
		/// Flips the static sound toggle. Update writes it to SoundOn and saves it on the next
		/// frame.
		/// </summary>
		public void Sound(){
		sound_bool=!sound_bool;
	}
		/// <summary>
		/// Flips the music toggle, which Update writes to MusicOn.
		/// </summary>
		public void Sound1(){
			music_bool=!music_bool;
		}
		public void Open_Levels(){
	
	}
		/// <summary>
		/// Closes the built application. In the editor this call does nothing.
		/// </summary>
		public void Quit(){
		Application.Quit();
	}
		public void MoreApps(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}
		/// <summary>
		/// Opens the same developer page as MoreApps.
		/// </summary>
		public void Rate_Us(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}
			

}
