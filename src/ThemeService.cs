/*
 * Keeps the themes by name, persists the chosen one in user data, stores each theme's unlock time
 * in PlayerPrefs, and maps piece scores to theme colors. The constructor restores the saved theme
 * and writes any missing unlock times, so the lock queries work from then on.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Collections.Generic;
using UnityEngine;

public class ThemeService {

    public event Action<ITheme> OnThemeChanged;

    public ITheme currentTheme {
        get {
            return themes[_currentTheme];
        }
    }

    public readonly Dictionary<string, ITheme> themes;

    static TimeService timeService { get { return AppServices.timeService; } }

    readonly UserDataService _userDataService;

    string _currentTheme;

    public ThemeService(ITheme [] themes, UserDataService userDataService) {
        // ToDictionary throws if two themes share the same name.
        this.themes = themes.ToDictionary(t => t.name);
        _userDataService = userDataService;
        var theme = userDataService.themeName;
        // An empty or unknown saved name falls back to the first theme, which is also written back
        // to user data.
        if (string.IsNullOrEmpty(theme) | !this.themes.ContainsKey(theme)) {
            theme = userDataService.themeName = themes[0].name;
        }
        SetTheme(theme);
        setLockedState();
    }

    /// <summary>
    /// The name must be a key of themes, or currentTheme throws on its next read.
    /// </summary>
    public void SetTheme(string name) {
        _userDataService.themeName = name;
        _currentTheme = name;
        if (OnThemeChanged == null) {
            return;
        }
        OnThemeChanged(themes[name]);
    }

    void setLockedState() {
        foreach (var theme in themes.Values) {
            string keyPref = getThemeLockedKey(theme);
            if (!PlayerPrefs.HasKey(keyPref)) {
                // Written only when absent, so a theme's unlock time is fixed at first launch: an
                // unlocksInSeconds of 3600 keeps the theme locked for one hour from then.
                DateTime nextTime = timeService.now.AddSeconds(theme.unlocksInSeconds);
                PlayerPrefs.SetString(keyPref, nextTime.Ticks.ToString());
            }
        }
    }

    public bool IsThemeLocked(ITheme theme) {
        return timeService.now.Ticks < GetLockedUntil(theme).Ticks;
    }

    public DateTime GetLockedUntil(ITheme theme) {
        var ticks = long.Parse(PlayerPrefs.GetString(getThemeLockedKey(theme)));
        return new DateTime(ticks);
    }

    string getThemeLockedKey(ITheme theme) {
        // The key is built from the theme's ToString result, not its name property.
        return "theme_" + theme + "_locked";
    }

    public Color GetPieceColor(BigInteger score) {
        return currentTheme.pieceColors[getColorIndex(score)];
    }

    public Color GetPieceHighlightColor(BigInteger score) {
        return currentTheme.pieceHighlightColors[getColorIndex(score)];
    }

    public Color GetScoreColor(BigInteger score) {
        return currentTheme.scoreTextColors[getColorIndex(score)];
    }

    public GameObject GetPredefinedPiece(ITheme theme, BigInteger score) {
        return theme.pieces[getPredefinedPieceIndex(theme, score)];
    }

    /// <summary>
    /// Counts halvings until the score reaches 2, so 2 gives 0, 8 gives 2 and 32 gives 4, wrapped
    /// by the palette length. Scores are expected to be powers of two from 2 up; negative scores
    /// map to index 2.
    /// </summary>
    int getColorIndex(BigInteger score) {
        if (score < 0) {
            return 2;
        }
        int i = 0;
        while (score != 2) {
            score /= 2;
            i++;
        }
        return i % currentTheme.pieceColors.Length;
    }

    int getPredefinedPieceIndex(ITheme theme, BigInteger score) {
        if (score < 0) {
            return 2;
        }
        int i = 0;
        while (score != 2) {
            score /= 2;
            i++;
        }
        return i % theme.pieces.Length;
    }

    public Color GetLevelUpBannerColor(int level) {
        // Level 1 takes the first color, and higher levels wrap around the array.
        return currentTheme.levelUpBannerColors[(level - 1) % currentTheme.levelUpBannerColors.Length];
    }

    public string GetBannerText(int level) {
        return currentTheme.bannerTexts[(level - 1) % currentTheme.bannerTexts.Length];
    }

    /// <summary>
    /// Returns the largest value of score times a power of two that does not exceed score times
    /// count. For score 4 and count 5, the limit is 20, and 4 doubles to 16 before 32 would exceed
    /// it.
    /// </summary>
    public BigInteger GetScoreWithLinkCount(BigInteger score, int count) {
        if (score < 0) {
            return 2;
        }
        var value = score * count;
        var r = score;
        while (r * 2 <= value) {
            r = r * 2;
        }
        return r;
    }
}
