/*
 * Plays a looping scripted sequence of three cars, one at a time. Each car is spawned from its
 * prefab at its origin, driven with two named child parts spinning, held still for two seconds,
 * driven again, then destroyed when the next car's window starts. timer sums frame time and picks
 * the phase. The Once flags let each car be spawned once per loop, and past 48 seconds everything
 * resets.
 */
using UnityEngine;

public class car_movement : MonoBehaviour {

		public GameObject Car_Prefab1;
		public GameObject Car_Prefab2;
		public GameObject Car_Prefab3;

		public GameObject Car_Origin;
		public GameObject Car_Origin1;
		public GameObject Car_Origin2;

		/// <summary>
		/// These hold the spawned instances, which are reused on every frame of their phase.
		/// </summary>
		private GameObject Clone_Car;
		private GameObject Clone_Car1;
		private GameObject Clone_Car2;

		/// <summary>
		/// These start true and are reset after each loop; each is cleared once its car is spawned,
		/// so Instantiate runs once per loop.
		/// </summary>
		private bool Once;
		private bool Once1;
		private bool Once2;

		/// <summary>
		/// This counts seconds since the loop began and chooses which branch of Update runs.
		/// </summary>
		private float timer;

			// Use this for initialization
			void Start ()
			{
				timer =0.0f;
				Once = true;
				Once1 = true;
				Once2 = true;

			}

			// Update is called once per frame
			void Update ()
			{
			timer = timer + Time.deltaTime;

			// First car: it drives from 0 to 6 s, pauses from 6 to 8 s, then drives again until 16
			// s.
			if (timer >=0 && timer <=6)
			{
				if (Once)
				{
					Clone_Car = Instantiate(Car_Prefab1, Car_Origin.transform.position, Quaternion.identity)as GameObject;
					// Translate works in local space, so this rotation sets the direction the car
					// travels.
					Clone_Car.transform.Rotate(-0.5f,-15.0f,0);

					Once = false;
				}
				Clone_Car.transform.Translate(3.0f * Time.deltaTime, -0.1f * Time.deltaTime, 0);
				// This spins the named children about their local x axis at 300 degrees per
				// second.
				Clone_Car.transform.FindChild("SCBrake_FR").transform.Rotate(300.0f*Time.deltaTime,0,0);
				Clone_Car.transform.FindChild("SCBrake_RR").transform.Rotate(300.0f*Time.deltaTime,0,0);
			}

			else if ( timer > 6 && timer <= 8)
			{

				Clone_Car.transform.Translate(0 * Time.deltaTime, 0, 0);


			}

			else if (timer > 7 && timer <= 16)
			{
				// Because the 6–8 branch is tested first, this only runs from 8 to 16 seconds.
				Clone_Car.transform.Translate(3.0f * Time.deltaTime, -0.1f * Time.deltaTime, 0);
				Clone_Car.transform.FindChild("SCBrake_FR").transform.Rotate(300.0f*Time.deltaTime,0,0);
				Clone_Car.transform.FindChild("SCBrake_RR").transform.Rotate(300.0f*Time.deltaTime,0,0);
			}

			else if (timer > 16 && timer <= 20)
			{
				// The first car is removed as soon as the second car's window begins.
				Destroy(Clone_Car);

				if (Once1)
				{
					Clone_Car1 = Instantiate(Car_Prefab2, Car_Origin1.transform.position, Quaternion.identity)as GameObject;
					Clone_Car1.transform.Rotate(-1.0f,-105.0f,0);

					Once1 = false;
				}
				// This car moves along its local negative z, whereas the first car moves along
				// local x.
				Clone_Car1.transform.Translate(0 , -0.05f * Time.deltaTime, -3.0f * Time.deltaTime);
				Clone_Car1.transform.FindChild("SCBrake_FR").transform.Rotate(300.0f*Time.deltaTime,0,0);
				Clone_Car1.transform.FindChild("SCBrake_RR").transform.Rotate(300.0f*Time.deltaTime,0,0);
			}

			else if ( timer > 20 && timer <= 22)
			{
				Clone_Car1.transform.Translate(0 , 0, 0 * Time.deltaTime);


			}
			else if (timer > 22 && timer< 32)
			{
				Clone_Car1.transform.Translate(0 , -0.1f * Time.deltaTime, -3.0f * Time.deltaTime);
				Clone_Car1.transform.FindChild("SCBrake_FR").transform.Rotate(300.0f*Time.deltaTime,0,0);
				Clone_Car1.transform.FindChild("SCBrake_RR").transform.Rotate(300.0f*Time.deltaTime,0,0);
			}



			else if (timer > 32 && timer <= 38)
			{
				Destroy(Clone_Car1);

				if (Once2)
				{
					Clone_Car2 = Instantiate(Car_Prefab3, Car_Origin2.transform.position, Quaternion.identity)as GameObject;
					Clone_Car2.transform.Rotate(2.0f,75.0f,0);

					Once2 = false;
				}
				Clone_Car2.transform.Translate(0 , 0, 3.0f * Time.deltaTime);
				Clone_Car2.transform.FindChild("SCBrake_FR").transform.Rotate(300.0f*Time.deltaTime,0,0);
				Clone_Car2.transform.FindChild("SCBrake_RR").transform.Rotate(300.0f*Time.deltaTime,0,0);
			}

			else if ( timer > 38 && timer <= 40)
			{
				Clone_Car2.transform.Translate(0 , 0, 0 * Time.deltaTime);


			}

			else if (timer > 40 && timer < 48)
			{
				Clone_Car2.transform.Translate(0 , 0, 3.0f * Time.deltaTime);
				Clone_Car2.transform.FindChild("SCBrake_FR").transform.Rotate(300.0f*Time.deltaTime,0,0);
				Clone_Car2.transform.FindChild("SCBrake_RR").transform.Rotate(300.0f*Time.deltaTime,0,0);
			}


			else if (timer > 48)
			{

				// The loop restarts here: timer and all three flags reset, so the first car spawns
				// again on the next frame.
				timer = 0.0f;
				Destroy(Clone_Car2);
				Once = true;
				Once1 = true;
				Once2 = true;

			}

			}
}
