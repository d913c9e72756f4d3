/*
 * Fits the main orthographic camera to the safe area. It scales the view so the safe area fits the
 * target aspect ratio, then shifts the camera vertically to balance the top and bottom insets.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class SafeAreaCamera : AbstractSafeArea
{
    public float targetAspectRatio = 9f / 16f;

    float _orthoSize;
    Vector3 _position;

    protected override void Awake()
    {
        // The original size and position are stored before base.Awake, because base.Awake may call
        // UpdateLayout at once, and UpdateLayout works from these values.
        _orthoSize = Camera.main.orthographicSize;
        _position = transform.position;

        base.Awake();
    }

    protected override void UpdateLayout(Rect safeArea)
    {
        float aspectRatio = safeArea.width / safeArea.height;
        // A safe area wider than the target keeps its height; a narrower one uses the height the
        // target ratio would need. For a 1080x1800 area, the ratio 0.6 exceeds 0.5625, so
        // referenceHeight is 1800.
        float referenceHeight = aspectRatio > targetAspectRatio ? safeArea.height : safeArea.width / targetAspectRatio;
        Camera.main.orthographicSize = Screen.height / referenceHeight * _orthoSize;

        // This is the top inset minus the bottom inset. With a top inset of 100 px and a bottom
        // inset of 40 px, the camera moves up by 60 px converted to world units.
        float insetDifference = Screen.height - safeArea.yMax - safeArea.yMin;
        float unitsPerPixel = Camera.main.orthographicSize / Screen.height;

        transform.position = _position + new Vector3(0.0f, insetDifference * unitsPerPixel, 0.0f);
    }
}
