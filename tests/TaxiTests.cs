/*
 * Exercises the taxi missions (Pick, Pick1, Pick2 and Criminal), the random pick-up in Level1 and
 * the Garage scene's scripts by hitting, staying at or calling on named objects and then waiting.
 * A mission's progress is read from the Counter pref and from which stop objects are active.
 * Completes holds the shared check for a mission's end. The Garage tests look at camera, death,
 * parade, mesh and small-motion scripts through positions, components and private fields.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TaxiTests : GameTest
{
	static int Counter { get { return PlayerPrefs.GetInt("Counter"); } }
	static string Pref(string key) { return PlayerPrefs.GetString(key); }
	static bool Has(string name) { return Host.Objects.Any(g => g.name == name); }
	/// <summary>
	/// Checks name0 through name5 and returns the indices that are active. Because Active uses
	/// Find, all six objects must exist, or First throws.
	/// </summary>
	static int[] Shown(string name) { return Enumerable.Range(0, 6).Where(i => Active(name + i)).ToArray(); }
	/// <summary>
	/// Reads a private instance field by reflection. An unknown name makes GetField return null,
	/// and the GetValue call then throws.
	/// </summary>
	static object Field(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

	static void Faces(string name, Vector3 target)
	{
		Transform t = Find(name).transform;
		// The object's forward axis, rotated, must lie within 0.01 of the unit direction to the
		// target. A target at the object's own position gives a zero direction and fails.
		Assert.True(Vector3.Distance(t.rotation * new Vector3(0, 0, 1), (target - t.position).normalized) < 0.01f);
	}

	static void Completes(string lastStop, int dollars)
	{
		// LevelComplete stays False through 3.9 s after the last stop and is True by 4 s. The game
		// is then paused with timeScale 0, and the win picture is drawn.
		Run("hit:" + lastStop, "wait:3.9");
		Assert.Equal("False", Pref("LevelComplete"));
		Run("wait:0.1");
		Assert.Equal("True", Pref("LevelComplete"));
		Assert.Equal(dollars, PlayerPrefs.GetInt("Dollars"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drawn("gamewinbg"));
	}

	[Fact]
	public void FourStopPickUp()
	{
		// Hitting the truck turns both its lights on. The first stop turns them off after about 2
		// s and raises Counter to 1.
		Load("Pick", "hit:Truck");
		AudiancePick taxi = Script<AudiancePick>();
		Assert.True(taxi.TruckLeftLight.activeSelf && taxi.TruckRightLight.activeSelf);
		Run("hit:Majic", "wait:2.1");
		Assert.False(taxi.TruckLeftLight.activeSelf || taxi.TruckRightLight.activeSelf);
		Assert.Equal(1, Counter);
		Assert.False(taxi.Audiance.activeSelf);
		Assert.True(Active("Majic1") && Active("SetAudiance") && !Active("Majic"));
		Run("hit:Majic1", "wait:2.1");
		Assert.Equal(2, Counter);
		// Each drop-off pays 250: Dollars reads 250 after the second stop and 500 at the end.
		Assert.Equal(250, PlayerPrefs.GetInt("Dollars"));
		Assert.True(Active("Majic2") && Active("Audiance1") && !Active("SetAudiance"));
		Run("hit:Majic2", "wait:2.1");
		Assert.Equal(3, Counter);
		Assert.True(Active("Majic3") && Active("SetAudiance1") && !Active("Audiance1"));
		// The success picture covers the screen at the end.
		Completes("Majic3", 500);
	}

	[Fact]
	public void ThreeStopPickUp()
	{
		// Pick1 has three stops, so Majic2 ends it and pays 250. Counter ends at 3.
		Load("Pick1", "hit:Majic", "wait:2", "hit:Majic1", "wait:2");
		Assert.Equal(2, Counter);
		Assert.True(Active("Majic2"));
		Completes("Majic2", 250);
		Assert.Equal(3, Counter);
	}

	[Fact]
	public void FourStopPickUpThreeGroups()
	{
		Load("Pick2", "hit:Majic", "wait:2", "hit:Majic1", "wait:2", "hit:Majic2", "wait:2");
		Assert.Equal(3, Counter);
		Assert.True(Active("Majic3"));
		Completes("Majic3", 250);
		Assert.Equal(4, Counter);
		foreach (string key in new[] { "AudianceDropped", "AudianceDropped1", "AudianceDropped2" }) Assert.Equal("True", Pref(key));
	}

	// Majic2 leads to Counter 3 and the Majic3 point, so the fourth stop is reached.
	[Fact]
	public void CriminalRun()
	{
		// The field of view is 80 right after the first stop and 40 one second later.
		Load("Criminal", "hit:Majic");
		Assert.Equal(80, Camera.main.fieldOfView);
		Assert.False(Active("Criminal") || Active("PoliceCar"));
		Run("wait:1");
		Assert.Equal(40, Camera.main.fieldOfView);
		Assert.Equal(1, Counter);
		Assert.True(Active("Majic1") && !Active("Majic"));
		Run("hit:Majic1", "wait:1");
		Assert.Equal(2, Counter);
		Assert.True(Active("Majic2") && Active("PoliceCar1") && Active("Criminal1"));
		Run("hit:Majic2", "wait:1");
		Assert.Equal(3, Counter);
		Assert.True(Active("Majic3") && !Active("Majic2"));
		Run("hit:Majic3", "wait:1");
		Assert.Equal(4, Counter);
		Assert.False(Active("Majic3") || Active("Navigator"));
		Assert.Equal("True", Pref("AudianceDropped1"));
	}

	// The drop-off pays with no NoGameOver left from before.
	[Fact]
	public void RandomPickUp()
	{
		// With 1000 already in Dollars_Total, the drop-off adds 500 to make 1500.
		PlayerPrefs.SetInt("Dollars_Total", 1000);
		Load("Level1");
		// Level1 shows exactly one pick-up point and the passenger with the same index. Staying at
		// Majic for 3.1 s hides both and shows one drop-off.
		int pick = Assert.Single(Shown("PickUp"));
		Assert.Equal(new[] { pick }, Shown("Passenger"));
		Run("stay:Majic:3.1");
		Assert.Empty(Shown("PickUp"));
		Assert.Empty(Shown("Passenger"));
		int drop = Assert.Single(Shown("DropOff"));
		Run("stay:Majic1:3.5");
		Assert.Equal("True", Pref("Level1"));
		Assert.Equal(new[] { drop }, Shown("Dropped"));
		Assert.Empty(Shown("DropOff"));
		Assert.Contains("Coin_Sound", Host.Played);
		Assert.Contains(Host.Played, c => c.StartsWith("Female_Sound"));
		Assert.Equal(1500, PlayerPrefs.GetInt("Dollars_Total"));
		Assert.NotEqual("True", Pref("LevelComplete"));
		// LevelComplete turns True between the drop-off and 0.6 s later, and pauses the game.
		Run("wait:0.6");
		Assert.Equal("True", Pref("LevelComplete"));
		Assert.Equal(0, Time.timeScale);

		// The seed fixes the random choices of this second load.
		UnityEngine.Random.seed = 1;
		Load("Level1", "hit:Girl", "pref:NoGameOver=\"True\"", "wait:1.9");
		// GameOverr turns True between 1.9 and 2 s after hitting Girl, while Timer_T is drawn. By
		// 2.1 s later, the timer is gone.
		Assert.Equal("False", Pref("GameOverr"));
		Assert.True(Drawn("Timer_T"));
		Assert.Single(Shown("PickUp"));
		Run("wait:0.1");
		Assert.Equal("True", Pref("GameOverr"));
		Run("wait:2.1");
		Assert.False(Drawn("Timer_T"));
		// The pick-up that NoGameOver brings is the one the pick-up step hides.
		Run("stay:Majic:3.1");
		Assert.Empty(Shown("PickUp"));
		Assert.Empty(Shown("Passenger"));
		Assert.Single(Shown("DropOff"));
	}

	// The drop point is drawn at random, not always DropOff0.
	[Fact]
	public void DropPointIsRandom()
	{
		int[] drops = Enumerable.Range(0, 3).Select(seed =>
		{
			// Seeds 0, 1 and 2 each reload Level1. One drop-off differing from index 0 is enough
			// to pass.
			UnityEngine.Random.seed = seed;
			Load("Level1", "stay:Majic:3.1");
			return Assert.Single(Shown("DropOff"));
		}).ToArray();
		Assert.Contains(drops, d => d != 0);
	}

	[Fact]
	public void GuideArrows()
	{
		Load("Pick");
		// The stops stand where the scene places them; target5 is the one target it leaves unplaced.
		Find("target5").transform.position = new Vector3(-30, 0, 40);
		string[] targets = { "Majic", "Majic1", "Majic2", "Majic3", "target5" };
		for (int i = 0; i < 5; i++)
		{
			// Counter i turns the arrow toward the stop at targets[i] within 3 s.
			Run("pref:Counter=" + i, "wait:3");
			Faces("Arrow", Find(targets[i]).transform.position);
		}
		// In Garage the arrow faces (10, 0, 10).
		Load("Garage", "wait:3");
		Faces("Arrow", new Vector3(10, 0, 10));
	}

	[Fact]
	public void Death()
	{
		Load("Garage");
		GameObject player = Find("Player"), camera = Find("Mafia Camera");
		Assert.False(camera.collider.enabled);
		// Dying detaches the camera and gives it gravity and its collider. It also sets the static
		// gameOver flag and destroys Player, so == null holds through Unity's overloaded equality.
		// The corpse clone is removed within 5 s.
		Run("call:DiePlayer");
		Assert.Null(camera.transform.parent);
		Assert.True(camera.rigidbody.useGravity && camera.collider.enabled);
		Assert.True(DieScript.gameOver);
		Assert.True(player == null);
		Assert.True(Has("dead(Clone)"));
		Run("wait:5");
		Assert.False(Has("dead(Clone)"));
	}

	[Fact]
	public void CarParade()
	{
		Load("Garage", "wait:3");
		Transform car = Find("Car1(Clone)").transform;
		// Three seconds in, Car1 is more than 8 from the origin. It stands still from 6.5 s to 7.5
		// s and is moving again by 8.5 s.
		Assert.True(car.position.magnitude > 8);
		Run("wait:3.5");
		Vector3 held = car.position;
		Run("wait:1");
		Assert.Equal(held, car.position);
		Run("wait:1");
		Assert.NotEqual(held, car.position);
		// The cars take turns in the order Car1, Car2, Car3 and then Car1 again, each replaced
		// within 16 s.
		Run("wait:8.5");
		Assert.False(Has("Car1(Clone)"));
		Assert.True(Has("Car2(Clone)"));
		Run("wait:16");
		Assert.False(Has("Car2(Clone)"));
		Assert.True(Has("Car3(Clone)"));
		Run("wait:16");
		Assert.False(Has("Car3(Clone)"));
		Assert.True(Has("Car1(Clone)"));
	}

	[Fact]
	public void MeshCombine()
	{
		Load("Garage");
		Mesh mesh = Find("Combined").GetComponent<MeshFilter>().mesh;
		// Two parts give six vertices, including one at (11, 0, 0), with indices 0 to 5 in order.
		// The parts are then hidden and Combined stays shown.
		Assert.Equal(6, mesh.vertices.Length);
		Assert.Contains(new Vector3(11, 0, 0), mesh.vertices);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, mesh.triangles);
		Assert.True(Active("Combined"));
		Assert.False(Active("Part0") || Active("Part1"));
	}

	[Fact]
	public void SmallMovers()
	{
		Load("Garage");
		Assert.Equal(new Vector3(800, 480, 1), Find("Background").transform.localScale);
		Host.Frame();
		// tex's scale is set only after a frame. Rotator turns 20 degrees per second, so its y
		// angle matches 20 × Time.time.
		Assert.Equal(Vector3.one * (4 / 9f), Find("tex").transform.localScale);
		Run("wait:1");
		Assert.Equal(20 * Time.time, Find("Rotator").transform.rotation.eulerAngles.y, 1);
		Color glow = Find("Glow").GetComponent<MeshRenderer>().material.color;
		Assert.InRange(glow.b, 0.45f, 0.5f);
		// The glow's red and blue always add up to 1. Blue is near 0.5 after one second and near 0
		// after two.
		Assert.Equal(1, glow.r + glow.b, 3);
		Run("wait:1");
		Assert.InRange(Find("Glow").GetComponent<MeshRenderer>().material.color.b, 0f, 0.05f);
	}

	[Fact]
	public void SceneLookUps()
	{
		// dieMafia is static and the GameTest constructor does not reset it, so it is cleared here
		// before the Garage load is expected to set it.
		StopCar.dieMafia = false;
		Load("Garage", "wait:1");
		StopCar stop = Script<StopCar>();
		Assert.True(StopCar.dieMafia);
		Assert.Same(Find("Player"), Field(stop, "playerCar"));
		Assert.Same(Find("Player").GetComponent<CarControleScript>(), Field(stop, "vehicleControl"));
		Assert.Same(Script<DieScript>(), Field(stop, "die"));
		Transform cube = Find("Cube").transform;
		Assert.True(cube.position == Vector3.zero && cube.rotation.eulerAngles == Vector3.zero && cube.localScale == Vector3.one);
		Load("Menu");
		// dataFetchScript is found by its name string, and its private db field must point at the
		// DB component.
		Assert.Same(Find("DB").GetComponent<DB>(), Field(Find("DataFetch").GetComponent("dataFetchScript"), "db"));
	}

	[Fact]
	public void StopHitOutOfTurnOnlyHidesItsPoint()
	{
		foreach (string scene in new[] { "Pick", "Pick1", "Pick2" })
		{
			// Each scene is loaded with its first stop done. Majic2 is then shown by hand and hit
			// out of turn.
			Load(scene, "hit:Majic", "wait:2");
			// Shown by hand so that the hit's hiding can be seen; in play it shows only in turn.
			Find("Majic2").SetActive(true);
			Run("hit:Majic2", "wait:4");
			// The out-of-turn hit only hides Majic2. Counter stays 1, Majic1 stays shown, Majic3
			// never appears and the level is not complete.
			Assert.Equal(1, Counter);
			Assert.False(Active("Majic2"));
			Assert.True(Active("Majic1"));
			Assert.DoesNotContain(Host.Objects, g => g.name == "Majic3" && g.activeSelf);
			Assert.Equal("False", Pref("LevelComplete"));
		}
	}
}
