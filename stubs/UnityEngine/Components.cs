// Stand-in for the Unity engine (UnityEngine): the built-in components and assets. Colliders are boxes,
// a rigidbody moves its object by its velocity (Engine.PhysicsStep); audio, particles, materials, meshes,
// cameras, animators and textures hold their values and draw or play nothing.
using System.Collections.Generic;

namespace UnityEngine {

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal bool Overlaps(Collider other) {
			Vector3 a = transform.position + center, b = other.transform.position + other.center;
			Vector3 sa = Vector3.Scale(size, transform.lossyScale), sb = Vector3.Scale(other.size, other.transform.lossyScale);
			return Near(a.x, b.x, sa.x + sb.x) && Near(a.y, b.y, sa.y + sb.y) && Near(a.z, b.z, sa.z + sb.z);
		}

		static bool Near(float a, float b, float sizes) { return System.Math.Abs(a - b) * 2 < System.Math.Abs(sizes); }
	}

	public class BoxCollider : Collider { }

	public class Collision {
		readonly Collider collider;
		public Collision(Collider collider) { this.collider = collider; }
		public Transform transform { get { return collider.transform; } }
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		/// <summary>
		/// Returns a default ray whatever the position given; Unity builds the ray from the camera
		/// through that screen point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
	}

	public class Renderer : Component {
		public Material material;
		/// <summary>
		/// The material is one shared field here; in Unity, reading material gives this renderer
		/// its own copy of the material, while sharedMaterial gives the asset itself.
		/// </summary>
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Vector4 lightmapScaleOffset = new Vector4(1, 1, 0, 0);
	}

	public class MeshRenderer : Renderer { }

	public class MeshFilter : Component {
		public Mesh sharedMesh;
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public struct CombineInstance {
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class Mesh : Object {
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv2 = new Vector2[0];
		public int vertexCount { get { return vertices.Length; } }

		public void CombineMeshes(CombineInstance[] combine) {
			List<Vector3> allVertices = new List<Vector3>();
			List<Vector2> allUv2 = new List<Vector2>();
			foreach (CombineInstance part in combine) {
				foreach (Vector3 v in part.mesh.vertices)
					allVertices.Add(part.transform.MultiplyPoint3x4(v));
				allUv2.AddRange(part.mesh.uv2);
			}
			vertices = allVertices.ToArray();
			uv2 = allUv2.ToArray();
		}
	}

	public class Material : Object {
		public Texture mainTexture;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { float v; floats.TryGetValue(propertyName, out v); return v; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture {
		public static Texture2D blackTexture { get { return new Texture2D { name = "black" }; } }
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying;
		/// <summary>
		/// Plays nothing and leaves isPlaying as it is; Unity starts the clip.
		/// </summary>
		public void Play() { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class ParticleSystem : Component {
		public bool enableEmission = true;
	}

	public class Animator : Behaviour {
		public string state;
		public void Play(int stateNameHash) { state = stateNameHash.ToString(); }
		public void Play(string stateName) { state = stateName; }
	}
}
