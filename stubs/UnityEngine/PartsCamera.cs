// Stand-in for UnityEngine's Camera: renders nothing; keeps its settings and turns screen points into rays.

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public RenderTexture targetTexture { get; set; }

		public float pixelWidth { get { return Screen.width; } }
		public float pixelHeight { get { return Screen.height; } }
		public float aspect { get { return pixelWidth / pixelHeight; } }

		// The first enabled camera tagged "MainCamera", else the first camera.
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Camera cam in Physics.All<Camera>())
				{
					if (cam.enabled && cam.gameObject.tag == "MainCamera") return cam;
					if ((object)first == null) first = cam;
				}
				return first;
			}
		}

		public void Render() { }

		// A ray from the camera through the screen point (pixels, origin bottom left); Physics remembers it for `tap`.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tanHalf = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 local = new Vector3((2f * position.x / pixelWidth - 1f) * tanHalf * aspect, (2f * position.y / pixelHeight - 1f) * tanHalf, 1f);
			Ray ray = new Ray(transform.position, transform.TransformDirection(local).normalized);
			Physics.LastScreenRay = ray;
			return ray;
		}
	}
}
