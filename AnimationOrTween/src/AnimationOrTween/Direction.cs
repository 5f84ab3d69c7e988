using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Animation.Play used to allow specifying -1 as the direction, but since it's an enum, it's now Direction.Reverse.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The numbers carry a sign, so the direction can be multiplied in directly, and Toggle is
		/// 0.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1
	};
}
