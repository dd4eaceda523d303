/// <summary>
/// Image encoding for camera output: JPG, the default, or PNG.
/// </summary>
public enum AndroidCameraImageFormat
{
	JPG, 
	PNG
}
