/*
 * Skin asset holding a background sprite and a font.
 */
using TMPro;
using UnityEngine;

public class FlexibleUIData : ScriptableObject
{
    public Sprite backgroundSprite;
    public TMP_FontAsset font;
}
