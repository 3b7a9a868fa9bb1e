// Stand-in for Unity's rendering, sound and animation components. Nothing is drawn or heard: each keeps
// what it is given (sprite, colour, sorting order, material, clip, trigger) so the game and the host can
// read it back.
namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Sprite : Object
    {
        Texture2D _texture;

        public Texture2D texture => _texture ??= new Texture2D { name = name };
    }

    public class AudioClip : Object { }

    public class Material : Object
    {
        public Color color = Color.white;

        public void SetTexture(string name, Texture value) { }
    }

    public class Renderer : Component
    {
        Material _material;

        public Material material { get => _material ??= new Material(); set => _material = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class LineRenderer : Renderer { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip clip) { }
    }

    public class Animator : Behaviour
    {
        public string lastTrigger = "";

        public void SetTrigger(string name) => lastTrigger = name;
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
    }
}
