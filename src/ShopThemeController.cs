using UnityEngine;
using UnityEngine.UI;

public class ShopThemeController : MonoBehaviour {
    public Image[] sprites;

    private static ThemeService themeService {
        get { return AppServices.themeService;}
    }
    
    private void Start()
    {
        applyTheme(themeService.currentTheme);
        // The theme is applied once at start and again on every change until this component is
        // destroyed.
        themeService.OnThemeChanged += applyTheme;
    }

    private void OnDestroy()
    {
        themeService.OnThemeChanged -= applyTheme;
    }

    private void applyTheme(ITheme theme)
    {
        foreach (var sprite in sprites)
        {
            sprite.color = theme.uiTextColor;
        }
    }
}
