namespace CameraSeaFunc
{
	// カメラの直下にある座標系の時間座標（目印）
	public interface IRelativeFromCamera
	{
	}
}
