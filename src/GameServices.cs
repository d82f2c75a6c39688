/*
 * Creates the four game-scope services, keeps each in a public static field, and starts their
 * asynchronous initialization through one ServiceInitializer, as AppServices does for the app
 * scope.
 */
using Entitas;

public class GameServices: IAsyncService
{
    public static AudioService audioService;
    public static AssetService assetService;
    public static ViewService viewService;
    public static EntityService entityService;

    readonly ServiceInitializer _services;

    public GameServices(Contexts contexts,
                        IAudioSource audioSource,
                        AssetConfig assetConfig,
                        IViewInstantiator viewInstantiator,
                        UserDataService userDataService,
                        RandomService viewRandomService)
    {
        _services = new ServiceInitializer();
        // Audio starts muted when the user has sound turned off.
        audioService = _services.Add(new AudioService(audioSource, viewRandomService) {
            mute = !userDataService.sound
        });
        assetService = _services.Add(new AssetService(assetConfig.objects));
        viewService = _services.Add(new ViewService(contexts, viewInstantiator));
        // This reads AppServices.gameRandomService, so AppServices.InitializeEarlyServices must
        // have run first or the entity service gets null.
        entityService = _services.Add(new EntityService(contexts, AppServices.gameRandomService));
    }

    public void Initialize(System.Action<IAsyncService> onInitialized)
    {
        _services.Initialize(onInitialized);
    }
}
