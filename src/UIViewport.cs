using UnityEngine;

/// <summary>
/// Attaching this script to a camera allows you to specify a rectangle in screen space, then have it automatically
/// adjust the camera to cover that rectangle. In effect it's a lightweight mimic of UIRoot.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

    Camera mCam;
	
	void Start ()
	{
        mCam = camera;
        if (sourceCamera == null)
        {
            sourceCamera = Camera.main;
        }
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Viewport rect is normalized with its origin at bottom-left, so y comes from the
            // lower corner. For example, on an 800x600 screen, tl (100,500) and br (300,200) give
            // x 0.125, y 0.333, w 0.25, h 0.5.
            Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

            // Ortho size follows the height fraction: fullSize 1 at half screen height gives 0.5.
            float dist = fullSize * rect.height;

            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != dist) mCam.orthographicSize = dist;
		}
	}
}
