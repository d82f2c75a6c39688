/// <summary>
/// GDPRPopup stores 1 for consent and 0 for refusal, so a refusal also reads as NONE.
/// </summary>
public static class GdprConsent
{
    public const int NONE = 0;
}
