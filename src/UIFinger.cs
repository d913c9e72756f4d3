/*
 * Finger pointer view: it registers itself as the game's unique Finger and starts hidden. While
 * alive it follows the theme colour, and Down and Up swap the pressed and raised images.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFinger : MonoBehaviour
{
    public Image fingerUp;
    public Image fingerDown;

    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

    void Awake()
    {
        // Registration happens in Awake, because Start is deferred until the object is first
        // activated.
        Contexts.sharedInstance.game.SetFinger(this);
        gameObject.SetActive(false);
    }
    
    void Start()
    {
        // Runs on first activation, so the finger takes the current theme colour before it is
        // first seen.
        applyTheme(themeService.currentTheme);
        themeService.OnThemeChanged += applyTheme;
    }

    /// <summary>
    /// Lets go of the service and the finger entity, so the next scene's finger can register.
    /// </summary>
    void OnDestroy()
    {
        themeService.OnThemeChanged -= applyTheme;
        Contexts.sharedInstance.game.RemoveFinger();
    }

    void applyTheme(ITheme theme)
    {
        fingerUp.color = theme.fingerColor;
        fingerDown.color = theme.fingerColor;
    }

    public void Down()
    {
        fingerUp.gameObject.SetActive(false);
        fingerDown.gameObject.SetActive(true);
    }

    public void Up()
    {
        fingerUp.gameObject.SetActive(true);
        fingerDown.gameObject.SetActive(false);
    }
}
