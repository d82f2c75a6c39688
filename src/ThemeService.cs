/*
 * Keeps the selected colour theme, saved by name in user data, and maps piece scores and levels to
 * entries in that theme's colour and text arrays. The current theme is looked up by name on each
 * access, and SetTheme notifies OnThemeChanged subscribers.
 */
using System;
using System.Linq;
using System.Numerics;
using UnityEngine;

public class ThemeService
{
    public event Action<ITheme> OnThemeChanged;

    readonly System.Collections.Generic.Dictionary<string, ITheme> _themes;
    readonly UserDataService _userDataService;
    string _currentThemeName;

    public ITheme currentTheme => _themes[_currentThemeName];

    public ThemeService(ITheme[] themes, UserDataService userDataService)
    {
        // Theme names become dictionary keys, so two themes with the same name make ToDictionary
        // throw.
        _themes = themes.ToDictionary(t => t.name);
        _userDataService = userDataService;
        
        var themeName = userDataService.themeName;
        if (string.IsNullOrEmpty(themeName) || !_themes.ContainsKey(themeName))
        {
            // An empty or unknown saved name falls back to the first theme, and that name is
            // written back to user data.
            themeName = userDataService.themeName = themes[0].name;
        }

        SetTheme(themeName);
    }


    public void SetTheme(string name)
    {
        _userDataService.themeName = name;
        _currentThemeName = name;
        OnThemeChanged?.Invoke(_themes[name]);
    }

    public Color GetPieceColor(BigInteger score)
    {
        return currentTheme.pieceColors[GetScoreIndex(score)];
    }

    public Color GetScoreColor(BigInteger score)
    {
        return currentTheme.scoreTextColors[GetScoreIndex(score)];
    }

    /// <summary>
    /// Counts halvings until the score reaches 2, then wraps by the colour count. A score of 8 goes
    /// 8 to 4 to 2, giving index 2. Negative scores use index 2.
    /// </summary>
    public int GetScoreIndex(BigInteger score)
    {
        if (score < 0)
            return 2;

        var i = 0;
        while (score != 2)
        {
            score /= 2;
            i++;
        }
        return i % currentTheme.pieceColors.Length;
    }

    public Color GetLevelUpBannerColor(int level)
    {
        // Level 1 uses the first entry, and higher levels wrap around the array.
        return currentTheme.levelUpBannerColors[(level - 1) % currentTheme.levelUpBannerColors.Length];
    }

    public string GetBannerText(int level)
    {
        return currentTheme.bannerTexts[(level - 1) % currentTheme.bannerTexts.Length];
    }

    /// <summary>
    /// Doubles the score while the doubled value stays within score * count. Score 4 with count 3
    /// gives a sum of 12 and stops at 8, since 16 is more than 12.
    /// </summary>
    public BigInteger GetScoreWithLinkCount(BigInteger score, int count)
    {
        if (score < 0)
            return 2;

        var sum = score * count;
        var result = score;
        while (result * 2 <= sum)
        {
            result *= 2;
        }
        return result;
    }
}
