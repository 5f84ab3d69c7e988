// Stand-in for the Soomla SDK (core): the object that receives the SDK's core events. The
// stand-in has no native side sending any.
using UnityEngine;

namespace Soomla
{
	public class CoreEvents : MonoBehaviour
	{
	}
}
