using UnityEngine;

/// <summary>
/// Themable world-space text (a TextMeshPro text in the scene, e.g. the multiplier label and the
/// piece score). Keeps the text and colour it was given.
/// </summary>
public class FlexibleWorldText : MonoBehaviour {
    [SerializeField] string _text = "";
    [SerializeField] Color _color = Color.white;

    public string text { get { return _text; } set { _text = value; } }

    public Color color { get { return _color; } set { _color = value; } }
}
