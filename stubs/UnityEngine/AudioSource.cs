namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public void Play() { throw new System.NotImplementedException("TODO"); }
        public void PlayOneShot(AudioClip clip) { throw new System.NotImplementedException("TODO"); }
    }
}
