// Stand-in for Unity's Camera: an orthographic camera of the host's screen size, one world unit a pixel,
// centred on its position; z is kept.
namespace UnityEngine
{
	public class Camera : Component
	{
		public int pixelWidth;
		public int pixelHeight;

		// The live camera tagged MainCamera.
		public static Camera main
		{
			get {
				GameObject gameObject = GameObject.FindGameObjectWithTag("MainCamera");
				return gameObject == null ? null : gameObject.GetComponent<Camera>();
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x - transform.position.x + pixelWidth / 2f, position.y - transform.position.y + pixelHeight / 2f, position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x + transform.position.x - pixelWidth / 2f, position.y + transform.position.y - pixelHeight / 2f, position.z);
		}
	}
}
