/*
 * Builds the app-wide services in two stages, keeps each in a public static field so any code can
 * reach it through AppServices, and starts their asynchronous initialization. Every service is
 * registered with one ServiceInitializer, and its Add call returns the same service so it can be
 * assigned. InitializeEarlyServices must run before InitializeRemainingServices, because the later
 * services read userDataService, timeService and configService. Initialize comes last and passes
 * one callback to the shared initializer.
 */
using System;
using System.Numerics;
using Entitas;

public class AppServices : IAsyncService
{
    /// <summary>
    /// These fields stay null until the matching initialize method assigns them, and trackers and
    /// products read them directly.
    /// </summary>
    public static ConfigService configService;
    public static LoggingService loggingService;
    public static LocaleService localeService;
    public static TimeService timeService;
    public static RandomService gameRandomService;
    public static RandomService viewRandomService;
    public static IAPService iapService;
    public static UserDataService userDataService;
    public static FacebookService facebookService;
    public static ThemeService themeService;
    public static ReachabilityService reachabilityService;
    public static TrackingService trackingService;
    public static AdService adService;
    public static TapticFeedbackService tapticFeedbackService;
    public static DeviceVibrationService deviceVibrationService;
    public static PopupService popupService;


    readonly ServiceInitializer _services;

    public AppServices()
    {
        _services = new ServiceInitializer();
    }

    public void InitializeEarlyServices(Contexts contexts, IAppConfig appConfig, IGameConfig gameConfig, IViewConfig viewConfig, IServicesConfig servicesConfig, IUserData userData, ITheme[] themes, bool onlineOnly, string pingHost)
    {
        // Config is created first because the logging service is built from it.
        configService = _services.Add(new ConfigService(appConfig, gameConfig, viewConfig, servicesConfig));
        loggingService = _services.Add(new LoggingService(configService));

        // Independent services
        localeService = _services.Add(new LocaleService());
        timeService = _services.Add(new TimeService(new UnityTimeProvider()));
        popupService = _services.Add(new PopupService());

        // One generator, seeded from the current millisecond of timeService.now, draws three seeds
        // in order: Unity's global Random, then the game stream, then the view stream. Reordering
        // these calls changes which seed each one gets.
        var seed = timeService.now.Millisecond;
        var rand = new System.Random(seed);

        UnityEngine.Random.InitState(rand.Next());
        gameRandomService = _services.Add(new RandomService(rand.Next()));
        viewRandomService = _services.Add(new RandomService(rand.Next()));
        userDataService = _services.Add(new UserDataService(userData));
        // The theme and vibration services take userDataService, so it has to exist before them.
        themeService = _services.Add(new ThemeService(themes, userDataService));

        tapticFeedbackService = _services.Add(new TapticFeedbackService());
        deviceVibrationService = _services.Add(new DeviceVibrationService(userDataService));

        // Dependend services
        reachabilityService = _services.Add(new ReachabilityService(contexts, pingHost));
        // Reachability is always created, but its checks start only for online-only play.
        if (onlineOnly)
        {
            reachabilityService.StartCheckingReachability();
        }
    }

    public void InitializeRemainingServices(Contexts contexts, IIAPProduct[] iapProducts, IServicesConfig servicesConfig)
    {
        // Dependend services
        facebookService = _services.Add(new FacebookService());
        // One TrackingService sends each event to the four trackers. TenjinTracker reads
        // AppServices.userDataService in its constructor, so this stage must follow the early one.
        trackingService = _services.Add(new TrackingService(userDataService, timeService, new DebugTracker(), new TenjinTracker(servicesConfig.tenjinApiKey), new FacebookTracker(), new UnityTracker()));
        // The ad provider receives trackingService, so tracking must be created before ads.
        adService = _services.Add(new AdService(contexts, new AdMobAdProvider(contexts, configService, userDataService, trackingService), configService, userDataService, timeService));
        iapService = _services.Add(new IAPService(contexts, iapProducts, trackingService));
    }

    public void Initialize(Action<IAsyncService> onInitialized)
    {
        _services.Initialize(onInitialized);
    }
}
