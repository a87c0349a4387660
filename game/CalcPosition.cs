/*
 * Keeps the race clock, which stops once the finish reports CarEnd, and the player's place: 1 plus
 * the AI cars whose progress score is higher, so ties favour the player.
 */
using UnityEngine;

[System.Serializable]
public class CalcPosition : MonoBehaviour {
	public finish Finish;
	public Transform Player;
	public Transform AI1;
	public Transform AI2;
	public Transform AI3;
	public float timer;
	public string RaceTime;
	public int position;

	public void Update () {
		if (!Finish.CarEnd)
			timer += Time.deltaTime;
		// 75 seconds shows as 1:15.
		RaceTime = string.Format("{0:0}:{1:00}", Mathf.Floor(timer / 60), Mathf.Floor(timer % 60));

		int player = Progress(Player, Finish.CarLaps);
		position = 1;
		if (Progress(AI1, Finish.AI1Laps) > player) position++;
		if (Progress(AI2, Finish.AI2Laps) > player) position++;
		if (Progress(AI3, Finish.AI3Laps) > player) position++;
	}

	int Progress (Transform car, int laps) {
		int nearest = 0, index = 0;
		float best = float.MaxValue;
		WayPoint point = WayPoint.start;
		while (point) {
			float distance = Vector3.Distance(point.transform.position, car.position);
			if (distance < best) {
				best = distance;
				nearest = index;
			}
			point = point.next;
			index++;
			if (point == WayPoint.start)
				break;
		}
		// Laps outweigh waypoints: 2 laps nearest waypoint 3 scores 2003.
		return laps * 1000 + nearest;
	}
}
