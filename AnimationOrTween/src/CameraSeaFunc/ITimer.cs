/*
 * Implementers expose only a read-only float TIME, with no setter here.
 */
namespace CameraSeaFunc
{
	// 時刻を持つもの（TimeManager が時刻順に並べて消化する）
	public interface ITimer
	{
		float TIME { get; }
	}
}
