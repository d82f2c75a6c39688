/// <summary>
/// Screen edge a banner sits at: top or bottom.
/// </summary>
public enum BannerPosition
{
    Top,
    Bottom
}
