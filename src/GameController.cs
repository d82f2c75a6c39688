using Entitas;
using Match_n_Tile;
using UnityEngine;

/// <summary>
/// Start class of the boot scene: builds the services, loads the other scenes, then runs the
/// systems once per frame. The fields are filled by the boot scene.
/// </summary>
public class GameController : MonoBehaviour
{
    public UnityAppConfig appConfig;
    public UnityGameConfig gameConfig;
    public UnityViewConfig viewConfig;
    public UnityServicesConfig servicesConfig;
    public UnityThemeConfig[] themes;
    public SceneConfig sceneConfig;
    public AssetConfig assetConfig;
    public GDPRPopup gdprPopup;
    public AudioSource audioSource;
    public bool onlineOnly;
    public string pingHost;

    Contexts _contexts;
    AppServices _appServices;
    Systems _systems;

    void Awake()
    {
        Application.targetFrameRate = appConfig.targetFrameRate;
        MainThreadDispatcher.Initialize();

        _contexts = Contexts.sharedInstance;
        _appServices = new AppServices();
        _appServices.InitializeEarlyServices(_contexts, appConfig, gameConfig, viewConfig, servicesConfig,
            new PlayerPrefsUserData(), themes, onlineOnly, pingHost);

        // The position index reads the board size from the config service, so it is added now.
        _contexts.game.AddEntityIndex(new PiecePositionXEntityIndex(_contexts.game));

        var localeService = AppServices.localeService;
        if (localeService.NeedsGDPRConsent(localeService.CountryCode())
            && AppServices.userDataService.gdprConsent == GdprConsent.NONE)
        {
            gdprPopup.gameObject.SetActive(true);
            gdprPopup.RequestConsent(consent => initialize());
        }
        else
        {
            gdprPopup.gameObject.SetActive(false);
            initialize();
        }
    }

    void initialize()
    {
        _appServices.InitializeRemainingServices(_contexts, new IIAPProduct[] {
            new NoAdsIAPProduct(),
            new Boost1BoostIapProduct(),
            new Boost2BoostIapProduct(),
            new Boost3BoostIapProduct()
        }, servicesConfig);

        var gameServices = new GameServices(_contexts, new UnityAudioSource(audioSource), assetConfig,
            new UnityViewInstantiator(transform), AppServices.userDataService, AppServices.viewRandomService);

        XpLevelHelper.Init(gameConfig.levelUpXpEvents, gameConfig.maxXpGain);
        SaveGame.Init(_contexts);

        _appServices.Initialize(appServices => gameServices.Initialize(services =>
        {
            createSystems();
            sceneConfig.LoadAndActivateAllScenes(gameObject, onScenesLoaded, progress => { });
        }));
    }

    /// <summary>
    /// The systems are created before the scenes load, so that their collectors see every change
    /// made while the scenes activate.
    /// </summary>
    void createSystems()
    {
        _systems = new Feature("Systems")
            .Add(new AppSystems(_contexts))
            .Add(new InputActionSystems(_contexts))
            .Add(new CommandSystems(_contexts))
            .Add(new ConnectThePopsSystems(_contexts))
            .Add(new BoardSystems(_contexts))
            .Add(new EventSystems(_contexts))
            .Add(new CommandEventSystems(_contexts))
            .Add(new CleanupSystems(_contexts))
            .Add(new InputActionCleanupSystems(_contexts))
            .Add(new CommandCleanupSystems(_contexts));
    }

    void onScenesLoaded()
    {
        _systems.Initialize();
        _contexts.app.isInitialized = true;
        AppServices.trackingService.TrackSessionStart();
    }

    void Update()
    {
        if (_contexts.app.isInitialized)
        {
            _systems.Execute();
            _systems.Cleanup();
        }

        AppServices.tapticFeedbackService?.ExecuteQueue();
    }

    void OnApplicationPause(bool paused)
    {
        if (!_contexts.app.isInitialized)
        {
            return;
        }

        _contexts.app.ReplaceApplicationPaused(paused);
        saveRound();
        if (paused)
        {
            AppServices.trackingService.TrackSessionEnd();
        }
        else
        {
            AppServices.trackingService.TrackSessionStart();
        }
    }

    void OnApplicationQuit()
    {
        if (_contexts.app.isInitialized)
        {
            saveRound();
        }
    }

    /// <summary>
    /// Only a running round is saved: outside one the board is empty or already lost, and the next
    /// round would restore it.
    /// </summary>
    void saveRound()
    {
        if (_contexts.gameState.isRoundStarted)
        {
            SaveGame.Save();
        }
    }

    void OnDestroy()
    {
        _systems?.TearDown();
    }
}
