/// <summary>
/// Banner placement and banner height used when laying out views.
/// </summary>
public interface IViewConfig
{
    BannerPosition bannerPosition { get; }
    int bannerHeight { get; }
}
