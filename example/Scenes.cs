// The host's part of each scene: the objects, tags and inspector values that the game's Unity
// scenes hold, built as the scripts expect them. Unset public fields get fresh objects named
// after the field; the rest is set here.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Load points the host's scene list and loader here; each load, the first one included, records
/// the scene and calls Build, which adds that scene's objects and then fills its scripts' unset
/// public fields.
/// </summary>
public static class Scenes
{
	// Build settings: the racing game's splash, level menu and tracks by index, then the taxi game.
	public static readonly string[] Names = { "Splash", "Levels", "Race", "Race", "Race", "Race", "Race", "Race", "Race",
		"Menu", "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Pick", "Pick1", "Pick2", "Criminal", "Garage" };

	// The scenes loaded, each with its build index.
	public static readonly System.Collections.Generic.List<string> Loaded = new System.Collections.Generic.List<string>();

	public static void Load(string name)
	{
		// Application.LoadLevel maps an index through this array, so LoadLevel(9) loads Menu, and
		// LoadLevel("Race") takes the first Race entry, index 2.
		Host.Scenes = Names;
		Host.SceneLoader = scene =>
		{
			Loaded.Add(scene + " (" + Application.loadedLevel + ")");
			Build(scene);
		};
		Host.Load(name);
	}

	public static void Build(string name)
	{
		// Levels must be tested before the StartsWith check, which it also matches; Level1 to
		// Level7 all build the same taxi level, and a name no branch takes still has its scripts
		// filled.
		if (name == "Menu") Menu();
		else if (name == "Splash") Add<Menu1>("Splash");
		else if (name == "Levels") Add<Menu>("Menu");
		else if (name.StartsWith("Level")) Level();
		else if (name == "Pick") Pick<AudiancePick>("Audiance", "Audiance1", "Audiance2", "SetAudiance", "SetAudiance1", "Majic3", "Truck");
		else if (name == "Pick1") Pick<AudiancePick1>("Audiance", "Audiance1", "Audiance2", "SetAudiance", "SetAudiance1", "Truck");
		else if (name == "Pick2") Pick<Audiancepick2>("Audiance", "Audiance1", "Audiance2", "Audiance3", "Audiance4", "SetAudiance", "SetAudiance1", "SetAudiance2", "Majic3", "Truck");
		else if (name == "Criminal") Pick<CriminalPick3>("Criminal", "Criminal1", "Criminal2", "Criminal3", "SetAudiance", "PoliceCar", "PoliceCar1", "Majic3");
		else if (name == "Race") Race();
		else if (name == "Garage") Garage();
		// Fill runs after the branch, so values set above are kept, as it skips non-null fields;
		// GetComponentsInChildren from the root objects reaches scripts on children too, and
		// ToList fixes the set before Fill adds objects.
		foreach (MonoBehaviour b in Host.Objects.Where(g => g.transform.parent == null).SelectMany(g => g.GetComponentsInChildren<MonoBehaviour>()).ToList()) Fill(b);
	}

	static void Menu()
	{
		Add<MenuManger>("MenuManger");
		Add<Text>("Dollars").gameObject.AddComponent<dollar_text>();
		Add<Menu>("OtherMenu");
		DB db = Add<DB>("DB");
		db.DefaultLoad = 3;
		db.DefaultPause = 2;
		db.DefaultGameOver = 1;
		db.DefaultLevelClear = 4;
		db.DefaultReward = 7;
		InitializeSDK sdk = Add<InitializeSDK>("InitializeSDK");
		sdk.HeyzapID = "heyzap-id";
		sdk.AdmobInter = "admob-interstitial-id";
		sdk.AdmobBanner = "admob-banner-id";
		sdk.UnityID = "unity-ads-id";
		AdCallerScript ads = Add<AdCallerScript>("AdCaller");
		ads.launchAd = true;
		ads.displayBanner = true;
		Obj("DataFetch", "Untagged").AddComponent(typeof(DB).Assembly.GetType("dataFetchScript"));
	}

	static void Level()
	{
		Audianpicklevel1 taxi = Add<Audianpicklevel1>("Taxi", "Player");
		// Six pick-ups tagged Majic and six drop-offs tagged Majic1, each with a minimap item; the
		// passengers and dropped figures below are untagged and get none.
		taxi.Points_Array1 = Six("PickUp", "Majic");
		taxi.Points_Array2 = Six("DropOff", "Majic1");
		taxi.Characters_Array = Six("Passenger", "Untagged");
		taxi.Characters_Array1 = Six("Dropped", "Untagged");
		Add<Camera>("Main Camera", "MainCamera");
		Obj("Girl", "Girl");
		Add<ArrowDirection2>("Arrow").rotationSpeed = 2;
	}

	static GameObject[] Six(string name, string tag)
	{
		return Enumerable.Range(0, 6).Select(i =>
		{
			GameObject go = Obj(name + i, tag);
			if (tag != "Untagged") go.AddComponent<bl_MiniMapItem>();
			return go;
		}).ToArray();
	}

	// A pick-up level: the taxi, the stops Majic to Majic2 (and the tags the script asks for), the
	// stops apart around the guide arrow, whose targets are the stops that Counter leads to.
	static void Pick<T>(params string[] tags) where T : MonoBehaviour
	{
		T taxi = Add<T>("Taxi", "Player");
		Add<Camera>("Main Camera", "MainCamera");
		foreach (string tag in new[] { "Navigator", "Majic", "Majic1", "Majic2" }.Concat(tags)) Obj(tag, tag);
		// A field Majic_PointN takes the first object tagged MajicN, the suffix being what follows
		// the field's first 11 characters: Majic_Point2 takes Majic2, Majic_Point takes Majic.
		// First throws if no such object was added.
		foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.Name.StartsWith("Majic_Point")))
			f.SetValue(taxi, Host.Objects.First(g => g.tag == "Majic" + f.Name.Substring(11)));
		// Majic to Majic3 stand 50 units toward +z, +x, -z and -x from the origin; a stop the
		// scene lacks, as Majic3 in Pick1, leaves that arrow target null.
		Vector3[] places = { new Vector3(0, 0, 50), new Vector3(50, 0, 0), new Vector3(0, 0, -50), new Vector3(-50, 0, 0) };
		Transform[] stops = new[] { "Majic", "Majic1", "Majic2", "Majic3" }.Select((tag, i) =>
		{
			GameObject stop = Host.Objects.FirstOrDefault(g => g.tag == tag);
			return stop == null ? null : At(stop.transform, places[i]);
		}).ToArray();
		ArrowDirection2 arrow = Add<ArrowDirection2>("Arrow");
		arrow.rotationSpeed = 2;
		arrow.target = stops[0];
		arrow.target2 = stops[1];
		arrow.target3 = stops[2];
		arrow.target4 = stops[3];
	}

	static void Race()
	{
		// Four waypoints on a 100-unit square; the modulo links the last back to the first,
		// closing the loop that CalcPosition.Progress walks.
		WayPoint[] points = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 100), new Vector3(100, 0, 100), new Vector3(100, 0, 0) }
			.Select((p, i) => At(Add<WayPoint>("WayPoint" + i), p)).ToArray();
		for (int i = 0; i < points.Length; i++) points[i].next = points[(i + 1) % points.Length];
		points[0].isStart = true;

		// The player starts 5 units behind the first waypoint; the AI cars line up beside it at x
		// 4, 8 and 12.
		CarControleScript car = At(Add<CarControleScript>("Player", "Player"), new Vector3(0, 0, -5));
		car.wheels = Wheels(car.gameObject).ToArray();
		// Wheels come as FL, FR, RL, RR, so the front pair steers and the rear pair drives.
		car.wheelsType = new[] { wheelType.Steer, wheelType.Steer, wheelType.Motor, wheelType.Motor };
		// The brake button covers the bottom-right corner: on 800 by 480 it is the rect at (640,
		// 384), 120 by 72.
		car.gameObject.AddComponent<TochScript>().buttonBrake = new Rect(Screen.width * 0.8f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.15f);
		SparkCollision sparks = car.gameObject.AddComponent<SparkCollision>();
		sparks.Sparks = Prefab("Sparks");
		sparks.CollisionSound = Prefab("CollisionSound");

		AICarScript[] ai = Enumerable.Range(1, 3).Select(i =>
		{
			AICarScript c = At(Add<AICarScript>("AI" + i, "AI" + i), new Vector3(i * 4, 0, -5));
			WheelCollider[] w = Wheels(c.gameObject).ToArray();
			c.wheelFL = w[0];
			c.wheelFR = w[1];
			c.wheelRL = w[2];
			c.wheelRR = w[3];
			return c;
		}).ToArray();

		finish line = Add<finish>("Finish");
		line.gameObject.AddComponent<Collider>().enabled = false;
		CalcPosition pos = Add<CalcPosition>("Position");
		pos.Finish = line;
		pos.Player = car.transform;
		pos.AI1 = ai[0].transform;
		pos.AI2 = ai[1].transform;
		pos.AI3 = ai[2].transform;
		line.AI1 = ai[0];
		line.AI2 = ai[1];
		line.AI3 = ai[2];
		line.CarCtrl = new[] { car };
		line.PosScript = pos;

		// Three track buttons side by side, each a third of the screen wide: on 800 pixels Track2
		// starts at x 266.7.
		TrackSelector tracks = Add<TrackSelector>("TrackSelector");
		tracks.track1 = Track(0);
		tracks.track2 = Track(1);
		tracks.track3 = Track(2);
		Obj("Street", "Street");
	}

	/// <summary>
	/// Yields lazily, so no wheel exists until the caller enumerates; both callers call ToArray at
	/// once. Each wheel is parented to the car.
	/// </summary>
	static System.Collections.Generic.IEnumerable<WheelCollider> Wheels(GameObject car)
	{
		foreach (string name in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
		{
			WheelCollider w = Add<WheelCollider>(name);
			w.transform.parent = car.transform;
			yield return w;
		}
	}

	static GUITexture Track(int i)
	{
		GUITexture t = Add<GUITexture>("Track" + (i + 1));
		t.pixelInset = new Rect(Screen.width * i / 3f, 0, Screen.width / 3f, Screen.height);
		return t;
	}

	static void Garage()
	{
		car_movement cars = Add<car_movement>("CarParade");
		cars.Car_Prefab1 = ParadeCar("Car1");
		cars.Car_Prefab2 = ParadeCar("Car2");
		cars.Car_Prefab3 = ParadeCar("Car3");
		// Add<Transform> returns the new object's own transform; the three origins stand 20 units
		// apart along x.
		cars.Car_Origin = At(Add<Transform>("Car_Origin"), new Vector3(0, 0, 0)).gameObject;
		cars.Car_Origin1 = At(Add<Transform>("Car_Origin1"), new Vector3(20, 0, 0)).gameObject;
		cars.Car_Origin2 = At(Add<Transform>("Car_Origin2"), new Vector3(40, 0, 0)).gameObject;

		ExampleClass combined = Add<ExampleClass>("Combined");
		// Two children of Combined, each holding one triangle of three vertices, at x 0 and 10.
		for (int i = 0; i < 2; i++)
		{
			MeshFilter part = At(Add<MeshFilter>("Part" + i), new Vector3(i * 10, 0, 0));
			part.sharedMesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) }, triangles = new[] { 0, 1, 2 } };
			part.transform.parent = combined.transform;
		}

		Add<bg>("Background");
		changecolor glow = Add<changecolor>("Glow");
		glow.gameObject.AddComponent<MeshRenderer>();
		glow.colorStart = new Color(1, 0, 0);
		glow.colorEnd = new Color(0, 0, 1);
		Add<rotator>("Rotator");
		Add<Zoom>("Zoom");
		ArrowDirection arrow = Add<ArrowDirection>("Arrow");
		arrow.target = At(Add<Transform>("target"), new Vector3(10, 0, 10));
		arrow.rotationSpeed = 2;

		DieScript die = Add<DieScript>("Player", "Player");
		die.gameObject.AddComponent<CarControleScript>();
		die.dead = Prefab("dead");
		// A child of the player with a collider and a Rigidbody that does not fall.
		GameObject mafiaCamera = Obj("Mafia Camera", "MafiaCamera");
		mafiaCamera.AddComponent<Collider>();
		mafiaCamera.AddComponent<Rigidbody>().useGravity = false;
		mafiaCamera.transform.parent = die.transform;
		Add<StopCar>("StopCar");
		Add<cubetranslate>("Cube");
	}

	static GameObject ParadeCar(string name)
	{
		GameObject car = Obj(name, "Untagged");
		Obj("SCBrake_FR", "Untagged").transform.parent = car.transform;
		Obj("SCBrake_RR", "Untagged").transform.parent = car.transform;
		Host.Prefab(car);
		return car;
	}

	static GameObject Prefab(string name)
	{
		GameObject go = Obj(name, "Untagged");
		Host.Prefab(go);
		return go;
	}

	static GameObject Obj(string name, string tag)
	{
		return new GameObject(name) { tag = tag };
	}

	// The scripts that play their sounds through `audio`.
	static readonly Type[] Sounding = { typeof(MenuManger), typeof(Menu), typeof(Menu1), typeof(AudiancePick), typeof(AudiancePick1), typeof(Audiancepick2), typeof(Audianpicklevel1) };

	// A scene object with the component, and an AudioSource beside a script that plays sounds.
	static T Add<T>(string name, string tag = "Untagged") where T : Component
	{
		GameObject go = Obj(name, tag);
		if (Sounding.Contains(typeof(T))) go.AddComponent<AudioSource>();
		return typeof(T) == typeof(Transform) ? (T)(Component)go.transform : go.AddComponent<T>();
	}

	static T At<T>(T c, Vector3 position) where T : Component
	{
		c.transform.position = position;
		return c;
	}

	// The inspector's unset public fields: fresh objects and assets named after the field.
	static void Fill(MonoBehaviour b)
	{
		foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type t = f.FieldType;
			// Set fields, strings and value types, which are never null once boxed, are left
			// alone.
			if (f.GetValue(b) != null || t == typeof(string)) continue;
			object value;
			// Arrays become empty; GameObject and Transform fields get a fresh object named after
			// the field, other non-script components are added to such an object, and script-typed
			// fields stay null.
			if (t.IsArray) value = Array.CreateInstance(t.GetElementType(), 0);
			else if (t == typeof(GameObject)) value = Obj(f.Name, "Untagged");
			else if (t == typeof(Transform)) value = Obj(f.Name, "Untagged").transform;
			else if (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t)) value = Obj(f.Name, "Untagged").AddComponent(t);
			else if (t == typeof(GUISkin)) value = new GUISkin { name = f.Name, customStyles = Enumerable.Range(0, 40).Select(i => new GUIStyle()).ToArray() };
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t)) value = Activator.CreateInstance(t);
			else if (t == typeof(GUIStyle)) value = new GUIStyle();
			else continue;
			// Assets take the field's name, so a sound played from a filled clip field is recorded
			// under that name; objects were already named by Obj.
			if (value is UnityEngine.Object && !(value is Component) && !(value is GameObject)) ((UnityEngine.Object)value).name = f.Name;
			f.SetValue(b, value);
		}
	}
}
