/// <summary>
/// Strength levels for impact feedback, from None through Heavy.
/// </summary>
public enum ImpactFeedback
{
    None,
    Light,
    Medium,
    Heavy
}
