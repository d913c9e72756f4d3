/*
 * Editor-created theme asset. It holds a name, a flag for predefined pieces, colour arrays and
 * single colours for pieces, text, banners, frame, background and the boost button, an unlock time
 * in seconds and piece prefabs. All are set in the inspector and read through ITheme properties.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Theme Config")]
public class UnityThemeConfig : ScriptableObject, ITheme {
    
    [SerializeField] string _name;
    [SerializeField] bool _usePredefinedPieces;
    /// <summary>
    /// The colour arrays are returned as the asset's own arrays, so code that indexes into them
    /// depends on each array's length as set in the inspector.
    /// </summary>
    [SerializeField] Color[] _pieceColors;
    [SerializeField] Color[] _pieceHighlightColors;
    [SerializeField] Color[] _scoreTextColors;
    [SerializeField] Color[] _levelUpBannerColors;
    [SerializeField] string[] _bannerTexts;
    [SerializeField] Color _frameColor;
    [SerializeField] Color _backgroundColor;
    [SerializeField] Color _uiTextColor;
    [SerializeField] Color _uiAccentColor;
    [SerializeField] Color _fingerColor;
    [SerializeField] Color _boostButtonColor;
    [SerializeField] Color _boostButtonNotificationColor;
    [SerializeField] Color _boostButtonNotificationIconColor;
    [SerializeField] Color _boostButtonCooldownColor;
    [SerializeField] Color _boostButtonLockColor;
    [SerializeField] Color _boostButtonLockIconColor;
    [SerializeField] Color _boostButtonIconColor;
    [SerializeField] Color _notificationColor;
    [SerializeField] Color _xpBarBackgroundColor;
    [SerializeField] int _unlocksInSeconds;
    /// <summary>
    /// This field is public rather than [SerializeField], so Unity serializes it just the same, and
    /// code can also reach the array without the pieces getter.
    /// </summary>
    public GameObject[] _pieces;
    
    /// <summary>
    /// This property hides the Unity object's name, so through a UnityThemeConfig reference it
    /// returns _name from the inspector rather than the asset's object name.
    /// </summary>
    public string name { get { return _name; } }
    public bool usePredefinedPieces { get { return _usePredefinedPieces; } }
    public Color[] pieceColors { get { return _pieceColors; } }
    public Color[] pieceHighlightColors { get { return _pieceHighlightColors; } }
    public Color[] scoreTextColors { get { return _scoreTextColors; } }
    public Color[] levelUpBannerColors { get { return _levelUpBannerColors; } }
    public string[] bannerTexts { get { return _bannerTexts; } }
    public Color frameColor { get { return _frameColor; } }
    public Color backgroundColor { get { return _backgroundColor; } }
    public Color uiTextColor { get { return _uiTextColor; } }
    public Color uiAccentColor { get { return _uiAccentColor; } }
    public Color fingerColor { get { return _fingerColor; } }
    public Color boostButtonColor { get { return _boostButtonColor; } }
    public Color boostButtonNotificationColor { get { return _boostButtonNotificationColor; } }
    public Color boostButtonNotificationIconColor { get { return _boostButtonNotificationIconColor; } }
    public Color boostButtonCooldownColor { get { return _boostButtonCooldownColor; } }
    public Color boostButtonLockColor { get { return _boostButtonLockColor; } }
    public Color boostButtonLockIconColor { get { return _boostButtonLockIconColor; } }
    public Color boostButtonIconColor { get { return _boostButtonIconColor; } }
    public Color notificationColor { get { return _notificationColor; } }
    public Color xpBarBackgroundColor { get { return _xpBarBackgroundColor; } }
    /// <summary>
    /// Whole seconds only, since the backing field is an int.
    /// </summary>
    public int unlocksInSeconds { get { return _unlocksInSeconds; } }
    public GameObject[] pieces { get { return _pieces; } }
}
