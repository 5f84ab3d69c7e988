// Stand-in for the Unity engine: uGUI (UnityEngine.UI) and its event system (UnityEngine.EventSystems).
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
