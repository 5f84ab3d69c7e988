/// <summary>
/// Sea camera controller contract: First, Last and Update each act on a CameraBase, and Update
/// returns a bool.
/// </summary>
interface ICameraSeaController
{
	void First(CameraBase _base);
	void Last(CameraBase _base);
	bool Update(CameraBase _base);
}
