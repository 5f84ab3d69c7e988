// Stand-in for the Unity engine: uGUI (UnityEngine.UI) and its event system (UnityEngine.EventSystems).
// The game's files name these namespaces in using directives but call none of their types; each namespace
// holds only its base type.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UnityEngine.EventSystems.UIBehaviour
    {
    }
}
