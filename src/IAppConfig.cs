/// <summary>
/// Empty marker interface for application configuration objects.
/// </summary>
public interface IAppConfig
{
}
