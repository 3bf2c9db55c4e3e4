// Stand-in for the Unity engine: sprites, clips, the sprite renderer, the animator and the video
// player, which keep what is set and draw or play nothing. It is not Unity; see README.md.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Sprite : Object { }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour { }

    public sealed class SpriteRenderer : Component
    {
        [SerializeField] Sprite m_Sprite;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }
}

namespace UnityEngine.Video
{
    public sealed class VideoClip : Object { }

    public sealed class VideoPlayer : Behaviour
    {
        [SerializeField] VideoClip m_Clip;

        public VideoClip clip { get => m_Clip; set => m_Clip = value; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}
