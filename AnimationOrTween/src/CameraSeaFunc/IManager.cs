/*
 * Two calls an effect manager must answer: a per-frame Update, and Clear.
 */
namespace CameraSeaFunc
{
	// CameraSea が毎フレーム動かし、シーン開始時に予約を消す演出管理
	public interface IManager
	{
		void Update();
		void Clear();
	}
}
