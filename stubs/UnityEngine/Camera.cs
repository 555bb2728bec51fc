// Stand-in for the Unity engine (UnityEngine.Camera): a placeable component holding its field of view; nothing is drawn.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}
}
