/*
 * Each frame shifts the attached renderer's material colour back and forth between colorStart and
 * colorEnd, timed by duration and Time.time.
 */
using UnityEngine;

public class changecolor : MonoBehaviour {

	public Renderer rend;
	public Color colorStart = default(Color);

	public Color colorEnd = default(Color);
	public float duration = 2.0F;

	void Start()
	{
		rend = GetComponent<Renderer>();
	}
	void Update() {
		float lerp = Mathf.PingPong(Time.time, duration / 2) / duration;
		rend.material.color = Color.Lerp(colorStart, colorEnd, lerp);
	}
}
