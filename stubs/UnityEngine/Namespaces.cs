// Stand-in for two Unity namespaces that scripts import without using any of their members; each holds
// the one Unity type it is best known for, empty, so that the imports resolve.
namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
