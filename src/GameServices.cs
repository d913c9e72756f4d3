/*
 * Builds the game-level services, publishes each through a static field and adds it to its own
 * ServiceInitializer, whose completion Initialize forwards.
 */
using System;
using Entitas;
using UnityEngine;

public class GameServices : IAsyncService {

    public static AudioService audioService;
    public static AssetService assetService;
    public static ViewService viewService;
    public static EntityService entityService;

    readonly ServiceInitializer _services;

    public GameServices(Contexts contexts, IAudioSource audioSource, AssetConfig assetConfig, IViewInstantiator viewInstantiator, UserDataService userDataService, RandomService viewRandomService) {
        _services = new ServiceInitializer();
        // Audio starts muted when the user's sound setting is off.
        audioService = _services.Add(new AudioService(audioSource, viewRandomService) { mute = !userDataService.sound });
        assetService = _services.Add(new AssetService(assetConfig.objects));
        viewService = _services.Add(new ViewService(contexts, viewInstantiator));
        // The entity service draws its spawn scores from the view random service passed in here.
        entityService = _services.Add(new EntityService(contexts, viewRandomService));
    }

    public void Initialize(Action<IAsyncService> onInitialized) {
        _services.Initialize(onInitialized);
    }
}
