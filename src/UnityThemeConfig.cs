/*
 * Holds a theme's name, color lists and banner texts as inspector-set fields of a ScriptableObject
 * asset, each exposed read-only through ITheme. It also holds single colors for links, the frame,
 * the camera, UI text, the finger and the boost button states.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Theme Config")]
public class UnityThemeConfig : ScriptableObject, ITheme {
    [SerializeField]
    string _name;
    /// <summary>
    /// Array lengths are set per asset, and nothing here checks them against each other.
    /// </summary>
    [SerializeField]
    Color[] _pieceColors;
    [SerializeField]
    Color[] _scoreTextColors;
    [SerializeField]
    Color[] _levelUpBannerColors;
    [SerializeField]
    string[] _bannerTexts;
    [SerializeField]
    Color _linkColor;
    [SerializeField]
    Color _frameColor;
    [SerializeField]
    Color _camColor;
    [SerializeField]
    Color _uiTextColor;
    [SerializeField]
    Color _fingerColor;
    [SerializeField]
    Color _boostButtonCooldownColor;
    [SerializeField]
    Color _boostButtonLockColor;

    /// <summary>
    /// This property hides UnityEngine.Object.name. Code reading name through a UnityThemeConfig or
    /// an ITheme gets _name, while a reference typed as Object gets the asset's name.
    /// </summary>
    public string name {
        get { return _name; }
    }

    public Color[] pieceColors {
        get { return _pieceColors; }
    }

    public Color[] scoreTextColors {
        get { return _scoreTextColors; }
    }

    public Color[] levelUpBannerColors {
        get { return _levelUpBannerColors; }
    }

    public string[] bannerTexts {
        get { return _bannerTexts; }
    }

    public Color linkColor {
        get { return _linkColor; }
    }

    public Color frameColor {
        get { return _frameColor; }
    }

    public Color camColor {
        get { return _camColor; }
    }

    public Color uiTextColor {
        get { return _uiTextColor; }
    }

    public Color fingerColor {
        get {
            return _fingerColor;
        }
    }

    public Color boostButtonCooldownColor {
        get {
            return _boostButtonCooldownColor;
        }
    }

    public Color boostButtonLockColor {
        get {
            return _boostButtonLockColor;
        }
    }
}
