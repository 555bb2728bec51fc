// Stand-in for the Unity engine (AudioClip, AudioSource): blank clips, nothing is heard; not a copy of Unity.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		// The last clip played, so a caller can see what sounded.
		public AudioClip m_kLastPlayed;

		public void PlayOneShot(AudioClip clip)
		{
			m_kLastPlayed = clip;
		}
	}
}
