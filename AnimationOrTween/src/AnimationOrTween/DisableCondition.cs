using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Optional trigger for forward animations that disables some behaviours (like UIDragObject).
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Disable after the animation plays in reverse.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Don't disable after the animation.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Always disable after the animation.
		/// </summary>

		DisableAfterForward = 1
	};
}
