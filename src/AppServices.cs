/*
 * Creates the app-wide services in two phases and publishes each through a public static field,
 * which is how trackers, products and themes elsewhere reach them. Each service is also added to
 * one ServiceInitializer. InitializeEarlyServices has to run before InitializeRemainingServices,
 * because the tracking, ad and IAP services are built from fields the first phase sets. Initialize
 * then hands the completion callback to that initializer.
 */
using System;
using DesperateDevs.Logging;

public class AppServices : IAsyncService {

    /// <summary>
    /// These fields stay null until the phase that assigns them has run, so classes reading them
    /// through static properties must not be used earlier.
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

    public AppServices() {
        _services = new ServiceInitializer();
    }

    public void InitializeEarlyServices(Contexts contexts, IAppConfig appConfig, IGameConfig gameConfig, IViewConfig viewConfig, IServicesConfig servicesConfig, IUserData userData, ITheme [] themes) {
        configService = _services.Add(new ConfigService(appConfig, gameConfig, viewConfig, servicesConfig));
        loggingService = _services.Add(new LoggingService(configService));
        localeService = _services.Add(new LocaleService());
        // ThemeService reads AppServices.timeService while it is being constructed, so this
        // assignment must stay ahead of the theme service below.
        timeService = _services.Add(new TimeService(new UnityTimeProvider()));
        popupService = _services.Add(new PopupService());

        // The seed is the millisecond part of the clock, 0 to 999. Unity's generator and both
        // RandomServices take successive draws from it, so they differ from one another but all
        // follow from that one seed. Reordering these calls changes which value each one receives.
        var rand = new System.Random(timeService.now.Millisecond);
        UnityEngine.Random.InitState(rand.Next());

        gameRandomService = _services.Add(new RandomService(rand.Next()));
        viewRandomService = _services.Add(new RandomService(rand.Next()));
        userDataService = _services.Add(new UserDataService(userData));
        themeService = _services.Add(new ThemeService(themes, userDataService));
        tapticFeedbackService = _services.Add(new TapticFeedbackService());
        deviceVibrationService = _services.Add(new DeviceVibrationService(userDataService));
    }

    public void InitializeRemainingServices(Contexts contexts, IIAPProduct [] iapProducts, IServicesConfig servicesConfig) {
        facebookService = _services.Add(new FacebookService());
        reachabilityService = _services.Add(new ReachabilityService(contexts));
        trackingService = _services.Add(new TrackingService(
            userDataService, 
            timeService, 
            new ITracker[] { 
                new DebugTracker(),
                new TenjinTracker(servicesConfig.tenjinApiKey),
                new FacebookTracker(),
                new UnityTracker()
            }
        ));
        // The ad provider is handed trackingService, so the tracking service has to exist before
        // this point.
        adService = _services.Add(new AdService(
            contexts,
            new IronSourceAdProvider(
                contexts, 
                configService, 
                userDataService,
                trackingService
            ),
            configService,
            userDataService,
            timeService
        ));
        iapService = _services.Add(new IAPService(contexts, iapProducts, trackingService));
    }

    public void Initialize(Action<IAsyncService> onInitialized) {
        _services.Initialize(onInitialized);
    }
}
