/*
 * Drives the Menu, Levels and Splash scenes through named call steps, screen clicks and pref
 * edits, then checks which objects are active, what text and textures are drawn, which scenes load
 * and what PlayerPrefs hold. Panels are checked as pairs: opening one hides Play_button, and its
 * back call restores the button. Locks are tested at their edges: levels unlock through the
 * previous level's flag, cars by Dollars_Total, and OnGUI levels by Dollars one short of and equal
 * to the price. Ranks and the play-time clock are checked against worked values.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// This throws if no object has the name, because Find uses First, or if the object has no Text
	/// component.
	/// </summary>
	static string Text(string name) { return Find(name).GetComponent<Text>().text; }

	[Fact]
	public void MainMenuPanels()
	{
		Load("Menu");
		// All and DoesNotContain take Active as the predicate, so each name is looked up.
		// DoesNotContain fails if any one of the panels is active.
		Assert.True(new[] { "Play_button", "Share_button", "MoreApps_button", "Settings_button" }.All(Active));
		Assert.DoesNotContain(new[] { "Missions", "Profile_bg", "Settings_bg", "Credit_bg", "Quit_Profile", "Dialogue_Delete", "background_menus", "Credit_Background", "Settings_Background", "Play_Background" }, Active);
		Run("call:Play_Bg");
		Assert.True(Active("Missions") && Active("Play_Background") && !Active("Play_button"));
		Run("call:back_playy");
		Assert.True(!Active("Missions") && Active("Play_button"));
		// Each pair is the open call and the panel it shows. All three panels close through the
		// same Back_Bg call.
		foreach (string[] open in new[] { new[] { "profile_bg", "Profile_bg" }, new[] { "SettingsBg", "Settings_bg" }, new[] { "CreditBg", "Credit_bg" } })
		{
			Run("call:" + open[0]);
			Assert.True(Active(open[1]) && !Active("Play_button"));
			Run("call:Back_Bg");
			Assert.True(!Active(open[1]) && Active("Play_button"));
		}
		// The quit and delete dialogs nest: No_Delete hides only the delete dialog and leaves
		// Delete_Button on the quit panel.
		Run("call:Quit_background");
		Assert.True(Active("Quit_Profile") && !Active("Play_button"));
		Run("call:Dialoguee_Delete");
		Assert.True(Active("Dialogue_Delete"));
		Run("call:No_Delete");
		Assert.True(!Active("Dialogue_Delete") && Active("Delete_Button"));
		Run("call:Credit_Open", "call:Settings_Open", "call:Menu_Open");
		Assert.True(Active("Credit_Background") && Active("Settings_Background") && Active("background_menus"));
	}

	[Fact]
	public void LevelSelect()
	{
		// The level select opens on Levels1, which is playable. One Forward_Counter moves to
		// Levels2, which stays locked until Level1 is True.
		Load("Menu", "call:Play_Bg", "call:Levels_Loading");
		Assert.True(Active("Levels1") && Active("Play_butt") && !Active("Missions"));
		Run("call:Forward_Counter", "call:Levels_Count");
		Assert.True(Active("Levels2") && !Active("Levels1") && Active("Levels_Locked") && !Active("Play_butt"));
		Run("pref:Level1=\"True\"", "call:Levels_Count");
		Assert.True(Active("Levels2") && !Active("Levels_Locked") && Active("Play_butt"));
		Run("call:Back_Levelss");
		Assert.True(Active("Missions") && !Active("Levels2"));
		// The level select opens again at level 1, and level 1 is the one loaded.
		Run("call:Levels_Loading", "call:Levels_counter", "call:Loading_Screen", "wait:12");
		Assert.Equal("Level1", Host.Loaded.Last());
	}

	[Fact]
	public void CarSelect()
	{
		// Car 1 is selected and open on a fresh load. Two counter_button steps move to car 3,
		// which is locked with no dollars, and the back step moves to car 2.
		Load("Menu", "call:Levels_counter");
		Assert.True(Active("Level1") && Active("Select_button") && !Active("Locked_Cars"));
		Assert.Equal(1, PlayerPrefs.GetInt("Cars"));
		Run("call:counter_button", "call:counter_button", "call:Levels_counter");
		Assert.True(Active("Level3") && !Active("Level1") && Active("Locked_Cars") && !Active("Select_button"));
		Assert.Equal(3, PlayerPrefs.GetInt("Cars"));
		Run("call:counter_button_back", "call:Levels_counter");
		Assert.True(Active("Level2") && !Active("Level3"));
		Assert.Equal(2, PlayerPrefs.GetInt("Cars"));
	}

	[Fact]
	public void LoadingAndLevelStart()
	{
		// Enable_Level1 unlocks level 2 so that the loading screen can start. By 6 s it shows 50
		// with nothing loaded, and by 12 s Level2 has loaded.
		Load("Menu", "call:Enable_Level1", "call:Levels_Loading", "call:Forward_Counter", "call:Levels_Count", "call:Levels_counter", "call:Loading_Screen", "wait:6");
		Assert.True(Active("Loading") && Active("Loading_Bg") && Active("loading_image"));
		Assert.Equal("50", Text("Loading_Text"));
		Assert.Equal(new[] { "Menu" }, Host.Loaded);
		Run("wait:6");
		Assert.Equal(new[] { "Menu", "Level2" }, Host.Loaded);
		for (int n = 1; n <= 5; n++)
		{
			// Each levelN_prefs sets level N to 1 and all the others to 0. Load_LevelN waits
			// between 0.9 and 1.1 s before loading the scene.
			Load("Menu", "call:level" + n + "_prefs", "call:Load_Level" + n, "wait:0.9");
			Assert.Equal("Menu", Host.Loaded.Last());
			Assert.True(Enumerable.Range(1, 5).All(i => PlayerPrefs.GetInt("level" + i) == (i == n ? 1 : 0)));
			Run("wait:0.2");
			Assert.Equal("Level" + n, Host.Loaded.Last());
		}
	}

	[Fact]
	public void SoundAndMusic()
	{
		// The scene's open Menu sets the listener's volume in its OnGUI, over MenuManger's.
		Load("Menu", "call:OtherMenu", "call:Sound_Buttons");
		// Sound_Buttons plays its click only while sound is on. After Sound and Sound1 turn sound
		// and music off, it plays nothing more, so the count stays at one.
		Assert.Equal(new[] { "Sound_Clicked" }, Host.Played);
		Assert.True(Active("Sound_On") && !Active("Sound_Off") && !Active("Music_button_Off") && !Active("Sfx_button_Off"));
		Assert.Equal(1, AudioListener.volume);
		Run("call:Sound", "call:Sound1", "call:Sound_Buttons", "call:Music_Sound_Off");
		Assert.Single(Host.Played);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.True(!Active("Sound_On") && Active("Sound_Off") && Active("Music_button_Off") && Active("Sfx_button_Off"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Find("MenuManger").GetComponent<AudioSource>().volume);
		// One 0.02 s frame is needed before the volume returns to 1.
		Run("call:Sound", "call:Sound1", "wait:0.02");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void Profile()
	{
		// Total_Killed 45 gives rank 45 / 20 = 2, Sergeant. Play time of 754 s is 0 h 12 min 34 s,
		// and a unit below 10 is written as 0, a space, then the digit.
		Load("Menu", "call:profile_bg", "pref:Total_Killed=45");
		PlayerPrefs.SetFloat("Total_Timer", 754);
		Run("wait:0.02");
		Assert.Equal("Sergeant (SGT)", Text("Current_Rank"));
		Assert.Equal("Staff  Sergeant (SSG)", Text("Next_Rank"));
		Assert.Equal("0 0 : 12 : 34", Text("hr_text"));
		// Delete_Profile zeroes both prefs and resets the rank and clock text at once.
		Run("call:Delete_Profile");
		Assert.Equal(0, PlayerPrefs.GetInt("Total_Killed"));
		Assert.Equal(0, PlayerPrefs.GetFloat("Total_Timer"));
		Assert.Equal("Private First Class", Text("Current_Rank"));
		Assert.Equal("0 0 : 0 0 : 0 0", Text("hr_text"));
		// 3725 s is 1 h 2 min 5 s, shown as 0 1 : 0 2 : 0 5 after one frame.
		PlayerPrefs.SetFloat("Total_Timer", 3725);
		Host.Frame();
		Assert.Equal("0 1 : 0 2 : 0 5", Text("hr_text"));
	}

	[Fact]
	public void LinksQuitAndClosingAMenu()
	{
		Load("Menu", "call:Share_Open", "call:MoreApps_Open", "call:MoreApps", "call:Rate_Us", "call:Russing_Mafia_Url", "call:Dino_Url", "call:Plane_Url", "call:Zombie_Url", "call:Plane2_Url");
		string[] parts = { "facebook.com/sharer", "developer?id=Example+Studio", "developer?id=Example%20Studio", "developer?id=Example%20Studio", "othergame1", "othergame2", "othergame3", "othergame4", "othergame5" };
		// The count is checked first because Zip stops at the shorter list. Each URL is then
		// matched, in order, to the text it must contain.
		Assert.Equal(parts.Length, Host.Opened.Count);
		Assert.All(parts.Zip(Host.Opened, (p, url) => url.StartsWith("https://") && url.Contains(p)), Assert.True);
		Assert.False(Host.Quit);
		// Quit sets Host.Quit. The OtherMenu call disables that object's Menu component.
		Run("call:Quit", "call:OtherMenu");
		Assert.True(Host.Quit);
		Assert.False(Find("OtherMenu").GetComponent<Menu>().enabled);
	}

	[Fact]
	public void OnGuiMainMenu()
	{
		Load("Levels");
		Menu menu = Script<Menu>();
		Assert.True(Active("SoundObject"));
		// The clicks at 0.92 open settings, and the two at 0.535 turn music and then sound off,
		// which hides SoundObject and pauses the listener.
		Run("click:0.5:0.92", "click:0.535:0.545", "click:0.535:0.445");
		Assert.True(Drawn("settingDialog"));
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.True(!Active("SoundObject") && AudioListener.pause);
		// With the sound off, the music on again makes no click sound.
		Run("click:0.535:0.545", "click:0.7:0.67", "key:escape");
		Assert.Single(Host.Played);
		Assert.False(menu.isSetting);
		Assert.True(Drawn("texQuit"));
		// No, at (0.6, 0.475), closes the quit dialog without quitting. Yes, at (0.33, 0.475),
		// quits, and the click at (0.83, 0.92) opens the store page.
		Run("click:0.6:0.475");
		Assert.False(menu.isQuit || Host.Quit);
		Run("key:escape", "click:0.33:0.475", "key:escape", "click:0.83:0.92");
		Assert.True(Host.Quit);
		Assert.Equal(new[] { "https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en" }, Host.Opened);
		// The clicks open the levels screen and then level 2's locked button. The lock texture and
		// its 500 price stay drawn for 2.9 s and are gone by 3.1 s, with no scene loaded.
		Run("click:0.16:0.925", "click:0.395:0.45", "wait:2.9");
		Assert.True(Drawn("LevelsBg") && Drawn("LockedTexture") && Drawn("500"));
		Run("wait:0.2");
		Assert.False(Drawn("LockedTexture") || Drawn("500"));
		Assert.Single(Host.Loaded);
		// The quit dialog over the levels screen leaves no level button under it.
		Run("key:escape", "click:0.195:0.45");
		Assert.Single(Host.Loaded);
		// After escape closes the dialog, the same click loads the scene for level 1.
		Run("key:escape", "click:0.195:0.45");
		Assert.Equal(new[] { "Levels", Scenes.Names[1] }, Host.Loaded);
	}

	[Fact]
	public void SplashSpeedometer()
	{
		// 0.4 s in, the needle is at 6.25 degrees, reading 5 K/H, with one bar drawn and the
		// engine pitch between 0.55 and 0.6.
		Load("Splash", "wait:0.4");
		Menu1 m = Script<Menu1>();
		AudioSource engine = Find("Splash").GetComponent<AudioSource>();
		Assert.Equal(6.25f, m.RotAngle);
		Assert.True(Drawn("5 K/H"));
		Assert.Single(Host.Drawn, d => d.text == "OBar");
		Assert.InRange(engine.pitch, 0.55f, 0.6f);
		// By 17.4 s the needle has stopped rising and is between 200 and 250 degrees, drawing
		// seven O bars plus the R bar. By 26.4 s it is rising again from under 60.
		Run("wait:17");
		Assert.False(m.increment);
		Assert.InRange(m.RotAngle, 200, 249.9f);
		Assert.Equal(7, Host.Drawn.Count(d => d.text == "OBar"));
		Assert.True(Drawn("RBar"));
		Assert.InRange(engine.pitch, 2.5f, 2.9f);
		Run("wait:9");
		Assert.True(m.increment);
		Assert.InRange(m.RotAngle, 0, 60);
		Run("key:escape");
		Assert.True(Drawn("texQuit"));
		// The button that closes the dialog shows No.
		Assert.Equal(Screen.width * 0.65f, Host.Drawn.Single(d => d.text == "texNo").rect.x);
		// The first click turns music off and so pauses the listener. The second leaves the splash
		// for Levels, without quitting.
		Run("click:0.68:0.65", "click:0.505:0.83");
		Assert.False(Menu1.isQuit || Host.Quit);
		Assert.True(AudioListener.pause);
		Assert.Equal(new[] { "Splash", "Levels" }, Host.Loaded);
		// Music turned off stays off at the next splash.
		PlayerPrefs.SetString("MusicOn", "False");
		Load("Splash");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
	}

	[Fact]
	public void DollarsLabel()
	{
		// Dollars_Total is shown as the number, a space and a dollar sign.
		Load("Menu", "pref:Dollars_Total=1234", "wait:0.02");
		Assert.Equal("1234 $", Text("Dollars"));
	}

	[Fact]
	public void LevelLockByPreviousLevelFlag()
	{
		for (int n = 2; n <= 7; n++)
		{
			Load("Menu", "call:Levels_Loading");
			MenuManger m = Script<MenuManger>();
			// Forward_Counter moves n − 1 steps from level 1 to level n, which stays locked until
			// Level(n − 1) is True.
			for (int i = 1; i < n; i++) m.Forward_Counter();
			m.Levels_Count();
			Assert.True(Active("Levels" + n) && Active("Levels_Locked") && !Active("Play_butt"), "level " + n);
			m.Levels_counter();
			// A loading screen started while the level is locked loads nothing, even after 12 s.
			// Once the level is unlocked and recounted, it loads the level on the next frame.
			m.Loading_Screen();
			Run("wait:12");
			Assert.Equal("Menu", Host.Loaded.Last());
			PlayerPrefs.SetString("Level" + (n - 1), "True");
			m.Levels_Count();
			Assert.True(Active("Levels" + n) && !Active("Levels_Locked") && Active("Play_butt"), "level " + n);
			Host.Frame();
			Assert.Equal("Level" + n, Host.Loaded.Last());
		}
	}

	[Fact]
	public void CarLockByDollarsTotal()
	{
		// Compares the Cars pref and the select button as one tuple, so a failure shows both
		// values. A closed car must also show Locked_Cars.
		Action<int, bool> shows = (car, open) =>
		{
			Assert.True(Active("Level" + car));
			Assert.Equal((car, open), (PlayerPrefs.GetInt("Cars"), Active("Select_button")));
			Assert.True(open || Active("Locked_Cars"));
		};
		// Car 2 opens at 2000 and not at 1999. Car 3 opens at 5000 and not at 4999. Past car 3,
		// the counter wraps back to car 1.
		Load("Menu", "pref:Dollars_Total=2000", "call:counter_button", "call:Levels_counter");
		shows(2, true);
		Run("pref:Dollars_Total=4999", "call:counter_button", "call:Levels_counter");
		shows(3, false);
		Run("call:counter_button_back", "call:Levels_counter");
		shows(2, true);
		Run("pref:Dollars_Total=1999", "call:Levels_counter");
		shows(2, false);
		Run("pref:Dollars_Total=5000", "call:counter_button", "call:Levels_counter");
		shows(3, true);
		Run("call:counter_button", "call:Levels_counter");
		shows(1, true);
	}

	[Fact]
	public void ProfileRanksByTotalKilled()
	{
		string[] ranks = { "Private First Class", "Specialist (SPC)", "Sergeant (SGT)", "Staff  Sergeant (SSG)", "Sergeant  First  Class (SFC)", "Master  Sergeant (MSG)", "First Sergeant (1SG)", "Sergeant Major (SGM)" };
		Load("Menu", "call:profile_bg");
		var wrong = new[] { 19, 20, 39, 40, 59, 60, 79, 80, 99, 100, 119, 120, 139, 140 }.Select(killed =>
		{
			// Each 20 kills is one rank, capped at 7: 59 gives 2 and 140 gives 7. The values tried
			// sit on both sides of every step.
			int rank = Math.Min(killed / 20, 7);
			PlayerPrefs.SetInt("Total_Killed", killed);
			Host.Frame();
			// For rank 0 the expected next-rank text is its own string rather than ranks[1]. At
			// rank 7 the next rank repeats rank 7.
			return (killed, Text("Current_Rank"), Text("Next_Rank"), ranks[rank], rank == 0 ? "Specilist(SPC)" : ranks[Math.Min(rank + 1, 7)]);
		}).ToList().Where(r => r.Item2 != r.Item4 || r.Item3 != r.Item5);
		Assert.Empty(wrong);
	}

	[Fact]
	public void MenuLevelPricesByDollars()
	{
		string[] at = { "0.395:0.45", "0.595:0.45", "0.795:0.45", "0.195:0.65", "0.395:0.65", "0.595:0.65", "0.795:0.65" };
		for (int n = 2; n <= 8; n++)
		{
			// Level n costs 500 × (n − 1): 500 for level 2 and 3500 for level 8. The at array
			// holds the button position for each level, starting at level 2.
			int price = 500 * (n - 1);
			Load("Levels", "pref:Dollars=" + (price - 1), "click:0.16:0.925", "click:" + at[n - 2]);
			Assert.True(Drawn("LockedTexture") && Drawn(price.ToString()), "level " + n);
			Assert.Equal("Levels", Host.Loaded.Last());
			// With exactly the price, the same click loads the scene for level n. One dollar short
			// leaves Levels loaded with the lock and price drawn.
			Run("pref:Dollars=" + price, "click:" + at[n - 2]);
			Assert.Equal(Scenes.Names[n], Host.Loaded.Last());
		}
	}
}
