/*
 * Exercises the ad choice in the Menu scene and the racing in the Race scene through GameTest's
 * step strings, reading results back from PlayerPrefs, the AdNetworks records and the Host's logs,
 * drawn text and loaded scenes. Ad requests are int flags such as Pause, LevelClear and GameOver
 * that a test raises, waits on, and then expects to read 0 once the ad script has served them.
 * Race tests make cars cross the finish with enter steps and then check the results screen, the
 * prize and the best time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsRaceTests : GameTest
{
	/// <summary>
	/// GetInt returns 0 for a key that was never set, so a flag that was cleared and a flag that
	/// was never raised both read as 0 here.
	/// </summary>
	static int Int(string key) { return PlayerPrefs.GetInt(key); }

	[Fact]
	public void AdDefaults()
	{
		Load("Menu");
		// With empty prefs, the Menu load is expected to store these five ad choice numbers as
		// strings, listed in this key order.
		Assert.Equal(new[] { "3", "2", "1", "4", "7" },
			new[] { "onLoad", "onPause", "onGameOver", "onLevelClear", "onRewardVideo" }.Select(PlayerPrefs.GetString));
	}

	[Fact]
	public void AdStartUp()
	{
		Load("Menu");
		Assert.Contains("Heyzap started", Host.Logs);
		Assert.Equal("admob-interstitial-id", PlayerPrefs.GetString("AdmobInter"));
		Assert.Equal("admob-banner-id", PlayerPrefs.GetString("AdmobBanner"));
		Assert.True(AdNetworks.IsReady("Unity Ads video"));
	}

	[Fact]
	public void AdCalls()
	{
		// The flag is set before the load, and the checks below expect the banner alone at first
		// and the launch ad between 1.9 and 2.1 s.
		PlayerPrefs.SetInt("MenuAdOnce", 1);
		Load("Menu");
		Assert.Equal(new[] { "Admob banner" }, AdNetworks.Shown);
		Assert.All(new[] { "Admob interstitial", "Chartboost interstitial", "Heyzap interstitial:default", "Heyzap video:default",
			"Chartboost rewarded video", "Heyzap incentivized:default" }, ad => Assert.True(AdNetworks.IsReady(ad), ad));
		Assert.True(Script<AdCallerScript>().isRewardVideo());
		Run("wait:1.9");
		Assert.Single(AdNetworks.Shown);
		// the launch ad: onLoad is 3, Chartboost
		Run("wait:0.2");
		Assert.Equal(new[] { "Admob banner", "Chartboost interstitial" }, AdNetworks.Shown);
		Assert.Equal(0, Int("Load"));
		// The banner is taken down through a named call step and is checked only by its log line.
		Run("call:destroyBanner");
		Assert.Contains("Admob banner destroyed", Host.Logs);
	}

	[Fact]
	public void AdChoiceByStoredNumber_DbKeepsItAndFlagsClear()
	{
		// Only three choices are stored before the load; the check after it expects them kept
		// while onLoad and onGameOver get their defaults.
		PlayerPrefs.SetString("onPause", "0");
		PlayerPrefs.SetString("onLevelClear", "9");
		PlayerPrefs.SetString("onRewardVideo", "5");
		Load("Menu");
		Assert.Equal(new[] { "3", "0", "1", "9", "5" },
			new[] { "onLoad", "onPause", "onGameOver", "onLevelClear", "onRewardVideo" }.Select(PlayerPrefs.GetString));
		// Clearing drops the banner shown at load. This test's waits add up to 0.5 s, well short
		// of the 1.9 s at which AdCalls still sees no launch ad, so only the requested ads are
		// listed.
		AdNetworks.Shown.Clear();

		// Pause (0: no ad) is served first and clears LevelClear with it
		Run("pref:Pause=1", "pref:LevelClear=1", "wait:0.1");
		Assert.Empty(AdNetworks.Shown);
		Assert.Equal(0, Int("Pause") + Int("LevelClear"));

		// 9 takes the default chain; 5 shows Unity Ads, then falls back to Heyzap video once Unity's ad is used up
		Run("pref:LevelClear=1", "wait:0.1", "pref:RewardVideo=1", "wait:0.1", "pref:RewardVideo=1", "wait:0.1");
		Assert.Equal(new[] { "Chartboost interstitial", "Unity Ads video", "Heyzap video:default" }, AdNetworks.Shown);
		Assert.Contains("Invalid value from server, so show Admob", Host.Logs);
		Assert.Equal(0, Int("LevelClear") + Int("RewardVideo"));

		// 1 is Admob (DB's table, the case's own log), with its interstitial loaded
		Run("pref:GameOver=1", "wait:0.1");
		Assert.Equal("Admob interstitial", AdNetworks.Shown.Last());
	}

	[Fact]
	public void RaceEnd()
	{
		// Tracks=1 selects the T1 best-time keys. AI1 crosses twice and the player once, so the
		// player's race is still running.
		Load("Race", "pref:Tracks=1", "enter:AI1", "enter:AI1", "enter:Player");
		finish line = Script<finish>();
		CalcPosition pos = Script<CalcPosition>();
		// AI1 is finished after two crossings, so it is switched off and left with steer 45 and
		// brake torque 50.
		Assert.False(line.AI1.enabled);
		Assert.Equal(45, line.AI1.wheelFL.steerAngle);
		Assert.Equal(50, line.AI1.wheelRR.brakeTorque);
		Assert.False(line.CarEnd);

		// The player's second crossing ends the race and raises the GameOver ad flag to 1.
		Run("enter:Player");
		Assert.True(line.CarEnd);
		Assert.Equal(1, Int("GameOver"));
		// the ad script clears the flag; it is not set again
		Run("pref:GameOver=0", "wait:1");
		Assert.Equal(0, Int("GameOver"));
		// One second after the finish the player's car is held at steer 30 and brake 200, and the
		// results screen is not drawn yet.
		CarControleScript car = Script<CarControleScript>();
		Assert.Equal(30, car.wheels[0].steerAngle);
		Assert.Equal(200, car.wheels[3].brakeTorque);
		Assert.False(Drawn("GameOver"));

		// By 2.1 s after the finish, the results show the best time taken from the race timer,
		// first place and the $1000 prize, which is added to an AvailCash that started at 0.
		Run("wait:1.1");
		Assert.Equal(pos.timer, PlayerPrefs.GetFloat("T1BestTimer"));
		foreach (string s in new[] { "GameOver", "1ST", pos.RaceTime, PlayerPrefs.GetString("T1BestTime"), "$1000" })
			Assert.True(Drawn(s), s);
		Assert.Equal(1000, Int("AvailCash"));

		// The button at (0.525, 0.48) restarts Race. After the next finish, the one at (0.525,
		// 0.6) goes to Levels.
		Run("click:0.525:0.48");
		Assert.Equal(new[] { "Race", "Race" }, Host.Loaded);
		Run("enter:Player", "enter:Player", "wait:2.1", "click:0.525:0.6");
		Assert.Equal("Levels", Host.Loaded.Last());
	}

	[Fact]
	public void BestTimeKeptOnlyWhenFaster()
	{
		PlayerPrefs.SetInt("Tracks", 2);
		// The first race on track 2 lasts about 59.5 s and sets the best time. The second lasts
		// about 61 s, so it is slower and must leave both keys and the drawn time unchanged.
		Load("Race", "wait:59.5", "enter:Player", "enter:Player", "wait:2.1");
		CalcPosition pos = Script<CalcPosition>();
		float best = pos.timer;
		string bestTime = PlayerPrefs.GetString("T2BestTime");
		Assert.Equal(best, PlayerPrefs.GetFloat("T2BestTimer"));

		Load("Race", "wait:61", "enter:Player", "enter:Player", "wait:2.1");
		Assert.Equal(best, PlayerPrefs.GetFloat("T2BestTimer"));
		Assert.Equal(bestTime, PlayerPrefs.GetString("T2BestTime"));
		Assert.True(Drawn(bestTime));
	}

	[Fact]
	public void PrizeByPlacePaidOnce()
	{
		string[] place = { "1ST", "2ND", "3RD", "4TH" };
		int[] prize = { 1000, 500, 300, 100 };
		// ahead is the number of AI cars that finished before the player: 0 gives 1ST and $1000,
		// and 3 gives 4TH and $100.
		for (int ahead = 0; ahead < 4; ahead++)
		{
			Load("Race");
			// an AI car three crossings in is a lap ahead of the finishing player
			for (int i = 1; i <= ahead; i++) Run("enter:AI" + i, "enter:AI" + i, "enter:AI" + i);
			// AvailCash carries over between this loop's races, so it is read just before each
			// finish. The 4 s wait spans many frames, so a total of exactly cash + prize shows the
			// prize was paid only once.
			int cash = Int("AvailCash");
			Run("enter:Player", "enter:Player", "wait:4");
			Assert.True(Drawn(place[ahead]), place[ahead]);
			Assert.True(Drawn("$" + prize[ahead]));
			Assert.Equal(cash + prize[ahead], Int("AvailCash"));
		}
	}

	[Fact]
	public void AiRacers()
	{
		Load("Race");
		AICarScript ai = Find("AI1").GetComponent<AICarScript>();
		Assert.Same(Find("WayPoint0").GetComponent<WayPoint>(), ai.waypoint);
		Assert.Equal(-30, ai.wheelFL.steerAngle);
		Assert.Equal(50, ai.wheelRR.motorTorque);

		// At (1, 0, 0) the car is expected to move on to WayPoint1 within one 0.02 s frame and
		// steer almost straight. At (0, 0, 99) it moves on to WayPoint2 and steers fully right.
		ai.transform.position = new Vector3(1, 0, 0);
		Run("wait:0.02");
		Assert.Same(Find("WayPoint1").GetComponent<WayPoint>(), ai.waypoint);
		Assert.InRange(ai.wheelFR.steerAngle, -1, 0);

		ai.transform.position = new Vector3(0, 0, 99);
		Run("wait:0.02");
		Assert.Same(Find("WayPoint2").GetComponent<WayPoint>(), ai.waypoint);
		Assert.Equal(30, ai.wheelFL.steerAngle);
	}

	[Fact]
	public void WayPointWithoutNextSaysSo()
	{
		const string message = "This waypoint is not connected,you need to set the next waypoint!";
		Load("Race");
		Assert.DoesNotContain(message, Host.Logs);
		// A WayPoint added at runtime with no next point logs the message at once, while the
		// scene's own connected waypoints log nothing.
		new GameObject("Loose").AddComponent<WayPoint>();
		Assert.Contains(message, Host.Logs);
	}

	[Fact]
	public void RaceClockAndPlace()
	{
		Load("Race", "wait:65");
		CalcPosition pos = Script<CalcPosition>();
		// 65 s is shown as 1:05, with minutes first and seconds in two digits.
		Assert.Equal("1:05", pos.RaceTime);
		Assert.Equal(1, pos.position);

		// With AI2 moved onto WayPoint1, one car is ahead of the player, so the place becomes 2.
		Find("AI2").transform.position = Find("WayPoint1").transform.position;
		Run("wait:0.02");
		Assert.Equal(2, pos.position);

		Run("enter:Player", "enter:Player");
		float end = pos.timer;
		Run("wait:1");
		Assert.Equal(end, pos.timer);
	}

	[Fact]
	public void PlayersCar()
	{
		// Holding up gives wheel 2 a torque of 100. Switching to left steers wheel 0 to -30 and
		// drops wheel 3's torque to 0.
		Load("Race", "hold:up:0.5");
		CarControleScript car = Script<CarControleScript>();
		WheelCollider[] w = car.wheels;
		Assert.Equal(100, w[2].motorTorque);
		Run("hold:left:0.5");
		Assert.Equal(-30, w[0].steerAngle);
		Assert.Equal(0, w[3].motorTorque);

		// Inputs of 0.5 are expected to give half the full values: brake 100 of 200 and steer 15
		// of 30.
		car.brakeInput = car.steerInput = 0.5f;
		Run("wait:0.02");
		Assert.Equal(100, w[1].brakeTorque);
		Assert.Equal(15, w[1].steerAngle);

		car.brakeInput = car.steerInput = 0;
		// The y key sets wheel 3's brake to 200 only while it is held. The on-screen button at
		// (0.875, 0.875) does the same.
		Run("hold:y:0.5");
		Assert.Equal(200, w[3].brakeTorque);
		Run("wait:0.1");
		Assert.Equal(0, w[3].brakeTorque);
		Run("click:0.875:0.875", "wait:0.02");
		Assert.Equal(200, w[3].brakeTorque);
	}

	[Fact]
	public void TrackChoice()
	{
		Load("Race");
		// Every touch runs on the Race scene loaded once. The left, middle and right touches load
		// build levels 4, 3 and 5, and the count of 4 is the Race load plus one load per touch.
		foreach (var (touch, level) in new[] { ("touch:0.1:0.5", 4), ("touch:0.5:0.5", 3), ("touch:0.9:0.5", 5) })
		{
			Run(touch);
			Assert.Equal(level, Application.loadedLevel);
		}
		Assert.Equal(4, Host.Loaded.Count);
	}

	[Fact]
	public void Sparks()
	{
		// Hitting AI1 spawns sparks at (4, 0, -5) and hitting Street spawns them at the origin.
		// Each hit spawns a collision sound, but only the road hit logs.
		Load("Race", "hit:AI1", "hit:Street");
		Assert.Equal(new[] { new Vector3(4, 0, -5), Vector3.zero },
			Host.Objects.Where(g => g.name == "Sparks(Clone)").Select(g => g.transform.position));
		Assert.Equal(2, Host.Objects.Count(g => g.name == "CollisionSound(Clone)"));
		Assert.Single(Host.Logs, l => l == "Collding with road");
	}
}
