/*
 * Forms a linked chain of waypoints that followers query for their next target; a waypoint flagged
 * as start publishes itself through a static field, and the links are drawn as editor gizmos.
 */
using UnityEngine;

[System.Serializable]
public class WayPoint : MonoBehaviour {
		
	[System.NonSerialized]
	public static WayPoint start;
	public WayPoint next;
	public bool isStart;
	public virtual Vector3 CalculateTargetPosition(Vector3 position) {
		// Within 6 units of this point the target becomes the next waypoint; farther away it stays
		// on this one.
		return Vector3.Distance(transform.position,position) < 6 ? next.transform.position : transform.position;
	}
	
	public virtual void Awake() {
		if(!next) {
			Debug.Log("This waypoint is not connected,you need to set the next waypoint!",this);
		}
		if(isStart) {
			start = this;
		}
	}
	
	public virtual void OnDrawGizmos() {
		Gizmos.color = new Color(1,0,0,0.3f);
		
		Gizmos.DrawCube(this.transform.position,new Vector3(3,3,3));
		if(next) {
			Gizmos.color = Color.green;
			Gizmos.DrawLine(transform.position, next.transform.position );
		}
	}
	
}
