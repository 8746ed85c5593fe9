// Stand-in for the Unity engine's Camera: Camera.main and a screen-to-world mapping that is the identity.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		private static Camera mainCamera;

		// The first active, enabled camera tagged "MainCamera"; if the scene has none, one is made ("Main Camera").
		public static Camera main
		{
			get
			{
				if (mainCamera != null && mainCamera.enabled && mainCamera.gameObject.activeInHierarchy && mainCamera.tag == "MainCamera")
				{
					return mainCamera;
				}
				mainCamera = null;
				foreach (GameObject gameObject in EngineHost.gameObjects)
				{
					Camera camera = gameObject.GetComponent<Camera> ();
					if (camera != null && camera.enabled && gameObject.activeInHierarchy && gameObject.tag == "MainCamera")
					{
						mainCamera = camera;
						return mainCamera;
					}
				}
				GameObject created = new GameObject ("Main Camera", typeof(Transform), false);
				created.tag = "MainCamera";
				mainCamera = created.AddComponent<Camera> ();
				return mainCamera;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}
}
