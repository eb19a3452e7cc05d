// Engine stand-in (stands in for Unity 4's built-in components and art assets): cameras project points
// for real; rendering, sound and particles only keep their state. Art (textures, materials,
// fonts, meshes, clips) is a blank placeholder that carries its name. An Animator plays the states its
// prefab gives it (clip length, loop, events, transitions on int parameters) so that clip events arrive.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public delegate void CameraCallback(Camera cam);

		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float depth;
		public int cullingMask = -1;
		public Color backgroundColor = Color.black;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public float[] layerCullDistances = new float[32];
		public bool useOcclusionCulling = true;
		public Texture targetTexture;

		public static Camera main
		{
			get
			{
				return PlayerLoop.SceneObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		/// <summary>
		/// Unity's current is the camera being rendered at that moment, but this stub always gives
		/// the main camera.
		/// </summary>
		public static Camera current { get { return main; } }

		public static Camera[] allCameras
		{
			get { return Object.FindObjectsOfType<Camera>().Where(c => c.enabled).ToArray(); }
		}

		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
		public float pixelWidth { get { return pixelRect.width; } }
		public float pixelHeight { get { return pixelRect.height; } }
		public float aspect { get { return pixelHeight == 0f ? 1f : pixelWidth / pixelHeight; } }

		float HalfHeightAt(float distance)
		{
			return orthographic ? orthographicSize : distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.InverseTransformPoint(position);
			float hh = HalfHeightAt(c.z);
			if (hh == 0f) hh = 1e-6f;
			Rect r = pixelRect;
			float nx = c.x / (hh * aspect), ny = c.y / hh;
			return new Vector3(r.x + (nx + 1f) * 0.5f * r.width, r.y + (ny + 1f) * 0.5f * r.height, c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Rect r = pixelRect;
			float nx = (position.x - r.x) / r.width * 2f - 1f, ny = (position.y - r.y) / r.height * 2f - 1f;
			float hh = HalfHeightAt(position.z);
			return transform.TransformPoint(new Vector3(nx * hh * aspect, ny * hh, position.z));
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 s = WorldToScreenPoint(position);
			Rect r = pixelRect;
			return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Rect r = pixelRect;
			return ScreenToWorldPoint(new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z));
		}

		public Vector3 ScreenToViewportPoint(Vector3 p)
		{
			Rect r = pixelRect;
			return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z);
		}

		/// <summary>
		/// Does nothing here. In Unity, Render draws the camera's view at once, into its
		/// targetTexture when one is set.
		/// </summary>
		public void Render() { }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new Shader carrying that name, whereas Unity's Find gives null when no
		/// shader has that name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object
	{
		public int width = 1;
		public int height = 1;
		public FilterMode filterMode;
		public TextureWrapMode wrapMode;
	}

	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// Decodes nothing and returns true for any non-null data, so width and height keep their
		/// values. Unity decodes the PNG or JPG image and resizes the texture to it.
		/// </summary>
		public bool LoadImage(byte[] data) { return data != null; }
		public void Apply() { }
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;
		public int renderQueue = -1;
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material(Shader shader) { this.shader = shader; }
		/// <summary>
		/// Copies only the shader, main texture, color and name. Unity copies every property, but
		/// here renderQueue and values stored by SetFloat, SetColor and the like start over.
		/// </summary>
		public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; color = source.color; name = source.name; }

		public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
		public float GetFloat(string propertyName) { object v; return properties.TryGetValue(propertyName, out v) ? (float)v : 0f; }
		public void SetColor(string propertyName, Color value) { properties[propertyName] = value; if (propertyName == "_Color") color = value; }
		public Color GetColor(string propertyName) { object v; return properties.TryGetValue(propertyName, out v) ? (Color)v : Color.white; }
		public void SetTexture(string propertyName, Texture value) { properties[propertyName] = value; if (propertyName == "_MainTex") mainTexture = value; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { properties[propertyName + "_ST_offset"] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { properties[propertyName + "_ST_scale"] = scale; }
		public Vector2 GetTextureOffset(string propertyName) { object v; return properties.TryGetValue(propertyName + "_ST_offset", out v) ? (Vector2)v : Vector2.zero; }
		/// <summary>
		/// Always true, while Unity answers from the material's shader.
		/// </summary>
		public bool HasProperty(string propertyName) { return true; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
		public Vector2[] uv = new Vector2[0];
		public int subMeshCount = 1;
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; }
		public void RecalculateBounds() { }
		public void RecalculateNormals() { }
	}

	public class Font : Object
	{
		public Material material;
	}

	public class Sprite : Object { }

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public bool castShadows;
		public bool receiveShadows;
		public int lightmapIndex = -1;
		public Vector4 lightmapTilingOffset;
		public Material[] sharedMaterials = new Material[0];

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set { if (sharedMaterials.Length == 0) sharedMaterials = new Material[1]; sharedMaterials[0] = value; }
		}

		public Material material
		{
			get
			{
				// Unity gives each renderer its own copy of the shared material, so edits touch
				// only that renderer. Here the shared material itself is returned and edited, and
				// a new one is made only when none is set.
				if (sharedMaterial == null) sharedMaterial = new Material((Shader)null) { name = name };
				return sharedMaterial;
			}
			set { sharedMaterial = value; }
		}

		/// <summary>
		/// Gives the shared array itself, whereas Unity's materials returns per-renderer copies, as
		/// material does.
		/// </summary>
		public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }
		/// <summary>
		/// Unity's isVisible means some camera sees the renderer. Here it only checks that the
		/// renderer is enabled and its object active.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		/// <summary>
		/// A box at the transform's position, sized by its lossy scale. Unity's bounds enclose the
		/// rendered mesh in world space.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];
		public bool useWorldSpace = true;

		public void SetVertexCount(int count) { Array.Resize(ref positions, Math.Max(0, count)); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public void SetWidth(float start, float end) { }
		public void SetColors(Color start, Color end) { }
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f;
		public float range = 10f;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class AudioClip : Object
	{
		public delegate void PCMReaderCallback(float[] data);
		public delegate void PCMSetPositionCallback(int position);

		public float length;
	}

	/// <summary>Keeps the play state of a sound; nothing is heard.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;
		internal bool playing;

		public bool isPlaying { get { return playing && isActiveAndEnabled; } }
		public void Play() { playing = true; }
		public void Play(ulong delay) { playing = true; }
		public void Pause() { playing = false; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
	}

	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

	/// <summary>An event of a clip: at its time the Animator sends the function to its object's scripts.</summary>
	[Serializable]
	public class AnimationEvent
	{
		public float time;
		public string functionName = "";
		public string stringParameter;
	}

	/// <summary>A state of an animator controller: its clip's length, whether it loops, its events, and the
	/// state that follows when a clip that does not loop ends.</summary>
	[Serializable]
	public class AnimatorState
	{
		public string name = "";
		public float length = 1f;
		public bool loop;
		public string next;
		public List<AnimationEvent> events = new List<AnimationEvent>();
	}

	/// <summary>A transition of the controller: setting an int parameter to a value enters a state.</summary>
	[Serializable]
	public class AnimatorTransition
	{
		public string parameter = "";
		public int value;
		public string state = "";
	}

	/// <summary>
	/// Plays the states of its controller (the states and transitions an object's prefab gives it) over time:
	/// nothing is drawn, but a state lasts its clip's length and sends its clip's events, as scripts rely on.
	/// </summary>
	public class Animator : Behaviour
	{
		internal static readonly List<Animator> all = new List<Animator>();

		public float speed = 1f;
		public AnimatorUpdateMode updateMode;
		public bool applyRootMotion;
		public string currentState = "";
		/// <summary>The state the Animator enters each time its object becomes active, as a controller's default state.</summary>
		public string defaultState;
		public List<AnimatorState> states = new List<AnimatorState>();
		public List<AnimatorTransition> transitions = new List<AnimatorTransition>();
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		float stateTime;
		bool wasActive;

		public Animator() { all.Add(this); }

		public void Play(string stateName) { Play(stateName, -1, 0f); }
		public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }

		public void Play(string stateName, int layer, float normalizedTime)
		{
			currentState = stateName;
			AnimatorState s = State(stateName);
			stateTime = s == null ? 0f : normalizedTime * s.length;
		}

		/// <summary>
		/// Switches at once with no blend, while in Unity the crossfade blends over
		/// transitionDuration.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
		public void Stop() { }

		/// <summary>
		/// The first matching transition starts its state during this call. Unity's controller
		/// checks transitions during its own update instead.
		/// </summary>
		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
			foreach (AnimatorTransition t in transitions)
			{
				if (t.parameter == name && t.value == value)
				{
					Play(t.state);
					return;
				}
			}
		}

		public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) ? (int)v : 0; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
		public void SetTrigger(string name) { parameters[name] = true; }

		AnimatorState State(string stateName)
		{
			foreach (AnimatorState s in states)
			{
				if (s.name == stateName) return s;
			}
			return null;
		}

		/// <summary>Advances the animators of the scene (after Update, as Unity evaluates them).</summary>
		internal static void TickAll()
		{
			all.RemoveAll(a => a.destroyed);
			foreach (Animator a in all.ToArray())
			{
				bool active = a.isActiveAndEnabled;
				if (active && !a.wasActive && !string.IsNullOrEmpty(a.defaultState)) a.Play(a.defaultState);
				a.wasActive = active;
				if (active) a.Tick(a.updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
			}
		}

		void Tick(float dt)
		{
			AnimatorState s = State(currentState);
			if (s == null || s.length <= 0f || speed <= 0f) return;
			float from = stateTime, to = stateTime + dt * speed;
			stateTime = to;
			foreach (AnimationEvent e in s.events.ToArray())
			{
				if (e.time > from && e.time <= to || from == 0f && e.time == 0f) gameObject.SendMessage(e.functionName, e.stringParameter);
				if (currentState != s.name) return;
			}
			if (to < s.length) return;
			if (s.loop) stateTime = to - s.length;
			else if (!string.IsNullOrEmpty(s.next)) Play(s.next);
		}
	}

	/// <summary>Keeps its play state and the time it was simulated to; no particles are drawn.</summary>
	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public float startSize = 1f;
		public float startSpeed = 1f;
		public float duration = 1f;
		public bool loop = true;
		public bool playOnAwake = true;
		/// <summary>The playback position (seconds) Simulate has brought the system to.</summary>
		public float time;
		internal bool playing;

		public bool isPlaying { get { return playing; } }
		public void Play() { Play(true); }
		public void Play(bool withChildren) { playing = true; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void Clear() { }

		/// <summary>Fast-forwards the system by t seconds (from its start with restart), then pauses it.</summary>
		public void Simulate(float t, bool withChildren, bool restart)
		{
			time = (restart ? 0f : time) + t;
			playing = false;
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor = Color.gray;
		public static float fogStartDistance;
		public static float fogEndDistance = 300f;
		public static float fogDensity = 0.01f;
		public static Color ambientLight = Color.gray;
		public static Material skybox;
	}

	public sealed class LightmapData
	{
		public Texture2D lightmapFar;
		public Texture2D lightmapNear;
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps = new LightmapData[0];
	}

	public class TextAsset : Object
	{
		internal byte[] data = new byte[0];

		public TextAsset() { }

		internal TextAsset(string name, byte[] data)
		{
			this.name = name;
			this.data = data;
		}

		public string text { get { return System.Text.Encoding.UTF8.GetString(data); } }
		public byte[] bytes { get { return data; } }
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
