using UnityEngine.UI;

/// <summary>
/// Themable button. It is a uGUI Button, so onClick, interactable and clicks work as on any button;
/// SoundButton adds its on and off images.
/// </summary>
public class FlexibleUIButton : Button {
}
