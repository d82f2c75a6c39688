/*
 * Skinnable button: onClick forwards to the Button's own event, and skinning sets the image to the
 * skin's background sprite.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class FlexibleUIButton : FlexibleUI
{
    public Button button;
    public Image image;

    public Button.ButtonClickedEvent onClick => button.onClick;

    public override void OnSkinUI()
    {
        image.sprite = this.skinData.backgroundSprite;
    }
}
