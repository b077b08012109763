// Stand-in for Unity (not Unity itself): rendering, sound, physics and GUI are not rebuilt. The
// host sets Renderer.isVisible, and GUI keeps the frame's draws in a list that the host reads.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public bool enabled = true;
		public bool isVisible;
	}

	public enum RenderingPath { UsePlayerSettings, VertexLit, Forward, DeferredLighting }

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;
		public RenderingPath renderingPath;
		/// <summary>
		/// The Camera's enabled flag is ignored here, while Unity's Camera.main takes only an
		/// enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => GameObject.all.Find(g => g.activeInHierarchy && g.CompareTag("MainCamera"))?.GetComponent<Camera>();
	}

	public class Terrain : Behaviour
	{
		public float heightmapPixelError, basemapDistance, treeDistance, treeBillboardDistance, treeCrossFadeLength, detailObjectDensity, detailObjectDistance;
	}

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

	public static class QualitySettings
	{
		public static AnisotropicFiltering anisotropicFiltering;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void PlayDelayed(float delay) => isPlaying = true;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	// nothing is simulated
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;

		public void AddRelativeForce(float x, float y, float z, ForceMode mode)
		{
			// Only VelocityChange does anything here, added in world axes. Unity also applies the
			// other modes and turns the force by the body's rotation.
			if (mode == ForceMode.VelocityChange) velocity += new Vector3(x, y, z);
		}

		public void AddRelativeTorque(float x, float y, float z, ForceMode mode)
		{
			if (mode == ForceMode.VelocityChange) angularVelocity += new Vector3(x, y, z);
		}
	}

	// blank placeholders
	public class Texture : Object { }
	public class Sprite : Object { }

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string name)
		{
			if (!styles.ContainsKey(name)) styles[name] = new GUIStyle();
			return styles[name];
		}
	}

	public static class GUI
	{
		public static int depth;
		public static GUISkin skin;
		public static List<(string what, Rect rect)> drawn = new List<(string, Rect)>();
		public static void DrawTexture(Rect position, Texture image) => drawn.Add((image.name, position));
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) => drawn.Add((image.name, position));
		public static void Label(Rect position, string text) => drawn.Add((text, position));
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Outline : Behaviour { }
}
