/// <summary>
/// Identifiers and keys the app hands to external services.
/// </summary>
public interface IServicesConfig
{
    string googlePlayAppId { get; }
    string tenjinApiKey { get; }
}
