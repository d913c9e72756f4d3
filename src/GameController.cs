using Entitas;
using UnityEngine;

/// <summary>
/// The class Unity starts. Creates the services and the five system roots in the order they need
/// each other, asks for GDPR consent before the ad and tracking services read it, and runs the
/// systems every frame.
/// </summary>
public class GameController : MonoBehaviour {

    [SerializeField] UnityAppConfig _appConfig;
    [SerializeField] UnityGameConfig _gameConfig;
    [SerializeField] UnityViewConfig _viewConfig;
    [SerializeField] UnityServicesConfig _servicesConfig;
    [SerializeField] UnityThemeConfig[] _themes;
    [SerializeField] AssetConfig _assetConfig;
    [SerializeField] AudioSource _audioSource;
    [SerializeField] GDPRPopup _gdprPopup;

    /// <summary>
    /// Holds the popups, overlay and controllers. It stays inactive until the services exist,
    /// because their Awake reads them.
    /// </summary>
    [SerializeField] GameObject _ui;

    Contexts _contexts;
    AppServices _appServices;
    GameServices _gameServices;
    Systems _app;
    Systems _input;
    Systems _game;
    Systems _events;
    Systems[] _allSystems;

    void Awake() {
        Application.targetFrameRate = _appConfig.targetFrameRate;
        MainThreadDispatcher.Initialize();
        _contexts = Contexts.sharedInstance;
        _appServices = new AppServices();
        _appServices.InitializeEarlyServices(_contexts, _appConfig, _gameConfig, _viewConfig, _servicesConfig, new PlayerPrefsUserData(), _themes);
    }

    /// <summary>
    /// The ad provider and the trackers read the consent, so the remaining services wait for it.
    /// </summary>
    void Start() {
        if (AppServices.userDataService.gdprConsent == -1) {
            _gdprPopup.gameObject.SetActive(true);
            _gdprPopup.RequestConsent(consent => startGame());
        } else {
            startGame();
        }
    }

    void startGame() {
        _appServices.InitializeRemainingServices(_contexts, new IIAPProduct[] {
            new NoAdsIAPProduct(),
            new Boost1BoostIapProduct(),
            new Boost2BoostIapProduct(),
            new Boost3BoostIapProduct()
        }, _servicesConfig);
        _gameServices = new GameServices(_contexts, new UnityAudioSource(_audioSource), _assetConfig, new UnityViewInstantiator(), AppServices.userDataService, AppServices.viewRandomService);
        SaveGame.Init(_contexts);

        _app = new AppSystems(_contexts);
        _input = new InputSystems(_contexts);
        _game = new GameSystems(_contexts);
        _events = new EventSystems(_contexts);
        _allSystems = new[] { _app, _input, _game, _events, new CleanupSystems(_contexts) };

        _ui.SetActive(true);

        foreach (var systems in _allSystems) {
            systems.Initialize();
        }

        // Initialized is set once both service groups have reported.
        var services = new ServiceInitializer();
        services.Add(_appServices);
        services.Add(_gameServices);
        services.Initialize(service => {
            _contexts.app.isInitialized = true;
            AppServices.trackingService.TrackSessionStart();
        });
    }

    /// <summary>
    /// Input runs before game, so the round-start flag is still set when the game systems run.
    /// </summary>
    void Update() {
        if (_allSystems == null) {
            return;
        }

        _app.Execute();
        _input.Execute();
        _game.Execute();
        _events.Execute();

        foreach (var systems in _allSystems) {
            systems.Cleanup();
        }

        GameServices.audioService.PlayAll();
    }

    void OnApplicationPause(bool paused) {
        if (_allSystems == null) {
            return;
        }

        _contexts.app.ReplaceApplicationPaused(paused);
        if (paused) {
            AppServices.trackingService.TrackSessionEnd();
        } else {
            AppServices.trackingService.TrackSessionStart();
        }
    }

    void OnApplicationQuit() {
        if (_allSystems != null) {
            AppServices.trackingService.TrackSessionEnd();
        }
    }

    void OnDestroy() {
        if (_allSystems == null) {
            return;
        }

        foreach (var systems in _allSystems) {
            systems.TearDown();
        }
    }
}
