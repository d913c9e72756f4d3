/*
 * Fits a root UI canvas to the safe area. It enlarges the CanvasScaler reference resolution by the
 * share of the screen the insets cover. It then sizes up to four optional spacer LayoutElements so
 * each spacer gets its part of that border, in proportion to its own inset.
 */
using UnityEngine;
using UnityEngine.UI;

// Must be in the root Canvas //
[RequireComponent(typeof(Canvas))]
[RequireComponent(typeof(CanvasScaler))]
public class SafeAreaCanvas : AbstractSafeArea
{
    [SerializeField] LayoutElement _top;

    [SerializeField] LayoutElement _bottom;

    [SerializeField] LayoutElement _left;

    [SerializeField] LayoutElement _right;

    /// <summary>
    /// The reference resolution for a full-screen layout; it is scaled up on every layout update.
    /// </summary>
    [SerializeField] Vector2 _referenceResolution;

    RectTransform _rectTransform;

    CanvasScaler _canvasScaler;

    protected override void Awake()
    {
        _rectTransform = GetComponent<RectTransform>();
        _canvasScaler = GetComponent<CanvasScaler>();

        base.Awake();
    }

    protected override void UpdateLayout(Rect safeArea)
    {
        var borderSize = new Vector2(Screen.width - safeArea.width, Screen.height - safeArea.height);
        // The screen grows by the border and the reference resolution grows by the same ratio. For
        // a 2000 px tall screen whose safe area runs from 100 to 1800, the border is 300, the
        // ratio is 1.15, and a reference height of 1920 becomes 2208.
        var originalScreenSize = new Vector2(Screen.width + borderSize.x, Screen.height + borderSize.y);
        var originalScreenModifier =
            new Vector2(originalScreenSize.x / Screen.width, originalScreenSize.y / Screen.height);
        var screenModifier = new Vector2(borderSize.x / Screen.width, borderSize.y / Screen.height);

        var referenceResolution = Vector2.Scale(_referenceResolution, originalScreenModifier);
        // The border is in reference units: 2208 times 300/2000 gives 331.2 in the example above.
        var referenceBorder = Vector2.Scale(referenceResolution, screenModifier);

        _canvasScaler.referenceResolution = referenceResolution;

        // Each component adds both insets on that axis, for example 2000 - 1800 + 100 = 300
        // vertically.
        var currentFluidBorder =
            new Vector2(Screen.width - safeArea.xMax + safeArea.xMin, Screen.height - safeArea.yMax + safeArea.yMin);

        // Every spacer is optional and is skipped when unassigned; a zero total inset gives 0
        // instead of dividing by zero.
        if (_top != null)
        {
            // Top gets its share of the border: 331.2 * 200 / 300 = 220.8 in the example, and
            // bottom gets 331.2 * 100 / 300 = 110.4.
            _top.preferredHeight = currentFluidBorder.y > 0.0f
                ? referenceBorder.y * (Screen.height - safeArea.yMax) / currentFluidBorder.y
                : 0.0f;
        }

        if (_bottom != null)
        {
            _bottom.preferredHeight =
                currentFluidBorder.y > 0.0f ? referenceBorder.y * safeArea.yMin / currentFluidBorder.y : 0.0f;
        }

        if (_left != null)
        {
            _left.preferredWidth =
                currentFluidBorder.x > 0.0f ? referenceBorder.x * safeArea.xMin / currentFluidBorder.x : 0.0f;
        }

        if (_right != null)
        {
            _right.preferredWidth = currentFluidBorder.x > 0.0f
                ? referenceBorder.x * (Screen.width - safeArea.xMax) / currentFluidBorder.x
                : 0.0f;
        }
    }
}
