/*
 * UI skin component that sets a TextMeshPro font from the skin data on Awake and, unless
 * ignoreTheme is set, colors the text with the theme's uiTextColor and follows theme changes.
 */
using TMPro;
using UnityEngine;

[RequireComponent(typeof(TextMeshProUGUI))]
public class FlexibleText : FlexibleUI
{
    private static ThemeService themeService => AppServices.themeService;

    public TextMeshProUGUI textMesh;
    public bool ignoreTheme;

    public string text
    {
        get => textMesh.text;
        set => textMesh.text = value;
    }

    public Color color
    {
        get => textMesh.color;
        set => textMesh.color = value;
    }

    public override void OnSkinUI()
    {
        textMesh.font = this.skinData.font;

        if (!this.ignoreTheme)
        {
            this.applyTheme(themeService.currentTheme);
            themeService.OnThemeChanged += this.applyTheme;
        }
    }

    private void applyTheme(ITheme theme)
    {
        this.color = theme.uiTextColor;
    }

    /// <summary>
    /// Removing a handler that was never added does nothing, so OnDestroy can call this even when
    /// ignoreTheme skipped the subscription.
    /// </summary>
    public void DisableTheme()
    {
        themeService.OnThemeChanged -= this.applyTheme;
    }

    void OnDestroy()
    {
        this.DisableTheme();
    }
}
