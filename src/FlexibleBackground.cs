/*
 * UI skin component that, on Awake, tiles the skin data's background sprite on its Image and tints
 * it with the current theme's camColor at a fixed alpha, re-tinting on every theme change until
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class FlexibleBackground : FlexibleUI
{
    public Image backgroundImage;
    public bool overwriteColor = false;
    public float alpha = 0.9f;

    private static ThemeService themeService => AppServices.themeService;

    public Color color
    {
        get => backgroundImage.color;
        set => backgroundImage.color = value;
    }

    public override void OnSkinUI()
    {
        backgroundImage.type = Image.Type.Tiled;
        backgroundImage.sprite = this.skinData.backgroundSprite;

        this.applyTheme(themeService.currentTheme);

        themeService.OnThemeChanged += this.applyTheme;
    }

    private void applyTheme(ITheme theme)
    {
        // With overwriteColor set, the color stays whatever was set through the color property or
        // the editor.
        if (!this.overwriteColor)
        {
		    Color themeColor = theme.camColor;
		    themeColor.a = this.alpha;
            
		    backgroundImage.color = themeColor;
        }
    }

    void OnDestroy()
    {
        themeService.OnThemeChanged -= this.applyTheme;
    }
}
