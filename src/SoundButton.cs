/*
 * A flexible UI button that also holds references to a sound-on image and a sound-off image.
 */
using UnityEngine.UI;

public class SoundButton : FlexibleUIButton
{
    public Image soundOn;
    public Image soundOff;
}
