// Stand-in for Unity's UI and SceneManagement namespaces, which src/ imports.
namespace UnityEngine.UI { public class Text : Component { public string text; } }
namespace UnityEngine.SceneManagement { }
