/*
 * Keeps this camera's viewport rectangle and orthographic size matched to the screen area between
 * two world-space markers as seen through sourceCamera, recalculating after each frame's updates.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to a camera will make it use the specified portion of the screen for rendering.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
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
        // Falls back to the main camera when none is assigned.
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Screen pixels become viewport units from 0 to 1. For example, on a 1000x1000 screen
            // with tl at (100,500) and br at (300,200), the rect is x 0.1, y 0.2, width 0.2,
            // height 0.3.
            Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
                (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

            // The size scales with the rect's height, so the example above gives 0.3 when fullSize
            // is 1.
            float s = fullSize * rect.height;

            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != s) mCam.orthographicSize = s;
        }
    }
}
