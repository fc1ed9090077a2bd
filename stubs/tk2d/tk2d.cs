// Stand-in for 2D Toolkit: its camera, sprites, animator and text mesh keep the state that the scripts
// set (scale mode, sprite, clip, text), so that the host can show it. Nothing is drawn.
using UnityEngine;

public class tk2dCameraResolutionOverride
{
	public enum AutoScaleMode
	{
		None,
		FitHeight,
		FitWidth
	}

	public AutoScaleMode autoScaleMode;
}

public class tk2dCamera : MonoBehaviour
{
	public tk2dCameraResolutionOverride[] resolutionOverride = { new tk2dCameraResolutionOverride() };
}

public class tk2dSprite : MonoBehaviour
{
	public int spriteId;
}

public class tk2dSlicedSprite : MonoBehaviour
{
	public string spriteName;

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	// The clip that plays, null when stopped.
	public string playing;

	public void Play(string name)
	{
		playing = name;
	}

	public void Stop()
	{
		playing = null;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}
