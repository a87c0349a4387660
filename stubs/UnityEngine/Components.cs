// Stand-in for Unity's engine (UnityEngine): the components and assets the game's scripts use.
// No physics, renderer or sound output: values are kept, and what is played is recorded.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class WheelCollider : Collider
	{
		public float steerAngle { get; set; }
		public float motorTorque { get; set; }
		public float brakeTorque { get; set; }
	}

	public class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
	}

	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { Host.Played.Add(clip == null ? "null" : clip.name); }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
		public static bool pause { get; set; }
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];

		// Joins the parts into this mesh, each part's vertices moved by its matrix.
		public void CombineMeshes(CombineInstance[] combine)
		{
			List<Vector3> v = new List<Vector3>();
			List<int> t = new List<int>();
			foreach (CombineInstance part in combine.Where(c => c.mesh != null))
			{
				t.AddRange(part.mesh.triangles.Select(i => i + v.Count));
				v.AddRange(part.mesh.vertices.Select(p => part.transform.MultiplyPoint(p)));
			}
			vertices = v.ToArray();
			triangles = t.ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
		/// <summary>
		/// Here mesh is the very object in sharedMesh; Unity's getter gives the filter its own copy
		/// on first access.
		/// </summary>
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset { get; set; }
		/// <summary>
		/// Tests pixelInset alone; Unity also offsets it by the object's viewport position and
		/// scale.
		/// </summary>
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y)); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}
