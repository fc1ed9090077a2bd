using UnityEngine;

/// <summary>
/// Chooses the tk2d scale mode for the screen shape. The 640x960 layout is the reference.
/// </summary>
public class CameraController : MonoBehaviour {

	public static CameraController instance;

	tk2dCamera mainCamera;

	void Awake()
	{
		mainCamera = this.gameObject.GetComponent<tk2dCamera>();
		
		// The screen's ratio is taken in floating point and compared with 640:960.
		if ((float)camera.pixelWidth / camera.pixelHeight >= (640 / 960.0f)) // Wider
		{
			mainCamera.resolutionOverride[0].autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.FitHeight;
		}
		else // Taller
		{
			mainCamera.resolutionOverride[0].autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.FitWidth;
		}
	}
}
