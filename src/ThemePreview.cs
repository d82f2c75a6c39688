/*
 * Shows a selectable theme card. It colors its background, frame, radio and ten swatches from a
 * theme config, and the select button makes that theme active through the theme service, using the
 * config's name.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ExecuteInEditMode lets Awake run in the editor too, so the card shows its theme colors outside
/// play mode.
/// </summary>
[ExecuteInEditMode]
public class ThemePreview : MonoBehaviour
{
    public Button selectButton;
    public UnityThemeConfig theme;

    public Image background;
    public Image frame;
    public Image radio;

    public Image colorPreview0;
    public Image colorPreview1;
    public Image colorPreview2;
    public Image colorPreview3;
    public Image colorPreview4;
    public Image colorPreview5;
    public Image colorPreview6;
    public Image colorPreview7;
    public Image colorPreview8;
    public Image colorPreview9;

    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

    void Awake()
    {
        previewTheme();
    }

    void Start()
    {
        // The listener is added in Start, so it is registered once per enable cycle of the
        // component's lifetime start.
        selectButton.onClick.AddListener(applyTheme);
    }

    void previewTheme()
    {
        background.color = theme.camColor;
        frame.color = theme.frameColor;
        radio.color = theme.uiTextColor;

        // pieceColors must hold at least ten entries, indexes 0 to 9, or this throws.
        colorPreview0.color = theme.pieceColors[0];
        colorPreview1.color = theme.pieceColors[1];
        colorPreview2.color = theme.pieceColors[2];
        colorPreview3.color = theme.pieceColors[3];
        colorPreview4.color = theme.pieceColors[4];
        colorPreview5.color = theme.pieceColors[5];
        colorPreview6.color = theme.pieceColors[6];
        colorPreview7.color = theme.pieceColors[7];
        colorPreview8.color = theme.pieceColors[8];
        colorPreview9.color = theme.pieceColors[9];
    }

    void applyTheme()
    {
        themeService.SetTheme(theme.name);
    }
}
