// Stand-in for the Unity engine (AudioClip, AudioSource): blank clips, nothing is heard; not a copy of Unity.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}
}
