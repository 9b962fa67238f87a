// Stand-in for UnityEngine's renderers, materials, shaders, textures, lights and render settings: they keep the values set and draw nothing.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] mats = new Material[0];

		public bool enabled { get; set; } = true;

		/// <summary>
		/// This getter hands back the renderer's own array, so changing it changes what
		/// sharedMaterials and sharedMaterial see; Unity's materials getter instead returns copies,
		/// instancing each material for this renderer.
		/// </summary>
		public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
		public Material[] sharedMaterials { get { return mats; } }

		public Material sharedMaterial
		{
			get { return mats.Length > 0 ? mats[0] : null; }
			set
			{
				Material[] m = mats.Length > 0 ? (Material[])mats.Clone() : new Material[1];
				m[0] = value;
				mats = m;
			}
		}

		// Unity hands out the renderer's own material, made on first use.
		public Material material
		{
			get
			{
				// When a material is already set, this returns that shared material itself, so
				// edits reach every holder of it; Unity copies the shared material on first access
				// and edits only that copy.
				if (mats.Length == 0 || (object)mats[0] == null) sharedMaterial = new Material((Shader)null);
				return mats[0];
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class Sprite : Object { }

	public class Material : Object
	{
		Shader shader;

		public Material(Shader shader) { this.shader = shader; }

		public Color color { get; set; }
		public Texture mainTexture { get; set; }

		public void SetFloat(string propertyName, float value) { }
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
	}

	public sealed class Shader : Object
	{
		public bool isSupported { get { return true; } }

		public static Shader Find(string name)
		{
			// This stub returns a new shader for any name, found or not; Unity's Shader.Find
			// returns null when no shader has that name.
			return new Shader { name = name };
		}
	}

	public class Texture : Object
	{
		internal int w;

		public int width { get { return w; } }
	}

	public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { w = width; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		public static Texture2D whiteTexture { get; } = new Texture2D(4, 4);

		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		/// <summary>
		/// This stub always returns an empty array, while Unity returns the texture encoded as PNG
		/// bytes.
		/// </summary>
		public byte[] EncodeToPNG() { return new byte[0]; }

		// One atlas rect per texture, side by side across the atlas.
		public Rect[] PackTextures(Texture2D[] textures, int padding)
		{
			// This stub only splits the atlas into equal vertical strips, ignoring padding and the
			// textures' sizes, and copies no pixels; Unity packs the pixels into this texture and
			// resizes it.
			Rect[] rects = new Rect[textures.Length];
			for (int i = 0; i < rects.Length; i++)
				rects[i] = new Rect(i / (float)rects.Length, 0f, 1f / rects.Length, 1f);
			return rects;
		}
	}

	public sealed class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { w = width; }

		public static RenderTexture active { get; set; }
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
	}

	public static class Gizmos
	{
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
	}

	public static class GeometryUtility
	{
		/// <summary>
		/// This stub always answers true, so every box counts as seen; Unity tests the box against
		/// each plane and answers false when it lies wholly outside one.
		/// </summary>
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds) { return true; }
	}

	public sealed class Light : Behaviour
	{
		public Color color { get; set; }
	}

	public sealed class LightmapData
	{
		public Texture2D lightmapFar { get; set; }
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
	}

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; }
		public static Color fogColor { get; set; }
		public static float fogDensity { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; }
		public static Material skybox { get; set; }
	}
}
