using UnityEngine;

/// <summary>
/// Themable text label (a TextMeshPro text in the scene, so rich text such as sprite tags is
/// allowed). Keeps the text and colour it was given.
/// </summary>
public class FlexibleText : MonoBehaviour {
    [SerializeField] string _text = "";
    [SerializeField] Color _color = Color.white;

    public string text { get { return _text; } set { _text = value; } }

    public Color color { get { return _color; } set { _color = value; } }
}
