/// <summary>
/// Service set up asynchronously; Initialize takes a callback that receives the service itself.
/// </summary>
public interface IAsyncService
{
    void Initialize(System.Action<IAsyncService> onInitialized);
}
