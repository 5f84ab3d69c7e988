// Stand-in for the Unity engine (assembly UnityEngine): only the members the game calls.
namespace UnityEngine
{
    public class Object { }
    public class Component : Object { }
    public class Behaviour : Component { }
    public class MonoBehaviour : Behaviour { }
}
