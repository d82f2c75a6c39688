/*
 * Named colour scheme: piece and score-text colours, banner colours and texts, camera and UI text
 * colours.
 */
using UnityEngine;

public interface ITheme
{
    string name { get; }
    Color[] pieceColors { get; }
    Color[] scoreTextColors { get; }
    Color[] levelUpBannerColors { get; }
    string[] bannerTexts { get; }
    Color camColor { get; }
    Color uiTextColor { get; }
}
