using UnityEngine;

/// <summary>
/// Themable popup background. color is the current colour, which popups fade; alpha is the
/// opacity the skin gives the shown background, the target of the fade-in.
/// </summary>
public class FlexibleBackground : MonoBehaviour {
    [SerializeField] Color _color = Color.white;
    [SerializeField] float _alpha = 1f;

    public Color color { get { return _color; } set { _color = value; } }

    public float alpha { get { return _alpha; } }
}
