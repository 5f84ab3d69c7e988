using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Optional trigger for reverse animations that reverses the rotation at the start.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Nothing happens.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// Enable the targeted game objects, then play the animation in reverse.
		/// </summary>

		EnableThenPlay = 1
	}
}
