/// <summary>
/// Gives each command entity typed accessors over the component indices in CommandComponentsLookup.
/// Marker components appear as bool properties whose setters add or remove the component only when
/// the value changes. Link, PauseGame and CommandLinkListener hold data and get Add, Replace and
/// Remove methods instead. Setting a flag to true takes a component from the entity's pool for that
/// index when one is available; otherwise it attaches a single static instance shared by all
/// entities. The CommandLinkListener helpers keep one list of listeners per entity and rewrite the
/// component after each change.
/// </summary>
public sealed class CommandEntity : Entitas.Entity {
    /// <summary>
    /// True exactly when the BoostDoublePieceScore component is present; every flag property below
    /// follows the same setter pattern.
    /// </summary>
    public bool isBoostDoublePieceScore {
        get { return HasComponent(CommandComponentsLookup.BoostDoublePieceScore); }
        set {
            // Assigning the current value does nothing. Setting true twice never calls
            // AddComponent twice, and setting false on an entity without the flag never calls
            // RemoveComponent.
            if (value != isBoostDoublePieceScore) {
                var index = CommandComponentsLookup.BoostDoublePieceScore;
                if (value) {
                    // Entitas pushes removed components into this per-index pool, so a component
                    // freed by an earlier removal is reused before the shared static one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostDoublePieceScoreComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// One instance is attached to every entity that gets this flag while the pool is empty, so the
    /// same object can sit on many entities at once.
    /// </summary>
    static readonly BoostDoublePieceScoreComponent boostDoublePieceScoreComponent = new BoostDoublePieceScoreComponent();

    /// <summary>
    /// Flag for BoostPieceScore at index 1; toggling it changes membership in any group whose
    /// matcher uses that index.
    /// </summary>
    public bool isBoostPieceScore {
        get { return HasComponent(CommandComponentsLookup.BoostPieceScore); }
        set {
            if (value != isBoostPieceScore) {
                var index = CommandComponentsLookup.BoostPieceScore;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostPieceScoreComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly BoostPieceScoreComponent boostPieceScoreComponent = new BoostPieceScoreComponent();

    /// <summary>
    /// Same change-only add or remove logic, for BoostScoreMultiplier at index 2.
    /// </summary>
    public bool isBoostScoreMultiplier {
        get { return HasComponent(CommandComponentsLookup.BoostScoreMultiplier); }
        set {
            if (value != isBoostScoreMultiplier) {
                var index = CommandComponentsLookup.BoostScoreMultiplier;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostScoreMultiplierComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly BoostScoreMultiplierComponent boostScoreMultiplierComponent = new BoostScoreMultiplierComponent();

    /// <summary>
    /// Flag for BoostShuffle at index 3, using the pool-then-shared-instance choice on add.
    /// </summary>
    public bool isBoostShuffle {
        get { return HasComponent(CommandComponentsLookup.BoostShuffle); }
        set {
            if (value != isBoostShuffle) {
                var index = CommandComponentsLookup.BoostShuffle;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostShuffleComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly BoostShuffleComponent boostShuffleComponent = new BoostShuffleComponent();

    /// <summary>
    /// Setting this flag adds CleanupPreviousRound, the component
    /// CleanupPreviousRoundCommandSystem's collector watches. Clearing it after collection makes
    /// that system's Filter skip the entity.
    /// </summary>
    public bool isCleanupPreviousRound {
        get { return HasComponent(CommandComponentsLookup.CleanupPreviousRound); }
        set {
            if (value != isCleanupPreviousRound) {
                var index = CommandComponentsLookup.CleanupPreviousRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : cleanupPreviousRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly CleanupPreviousRoundComponent cleanupPreviousRoundComponent = new CleanupPreviousRoundComponent();

    /// <summary>
    /// Every factory extension shown sets this flag on the entity it creates, so it marks every
    /// entity built through them as a command.
    /// </summary>
    public bool isCommand {
        get { return HasComponent(CommandComponentsLookup.Command); }
        set {
            if (value != isCommand) {
                var index = CommandComponentsLookup.Command;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : commandComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly CommandComponent commandComponent = new CommandComponent();

    /// <summary>
    /// Reading this without the component present is an error in Entitas; check
    /// hasCommandLinkListener first.
    /// </summary>
    public CommandLinkListenerComponent commandLinkListener { get { return (CommandLinkListenerComponent)GetComponent(CommandComponentsLookup.CommandLinkListener); } }
    public bool hasCommandLinkListener { get { return HasComponent(CommandComponentsLookup.CommandLinkListener); } }

    /// <summary>
    /// CreateComponent reuses a pooled CommandLinkListenerComponent or makes a new one.
    /// AddComponent rejects an entity that already has this component, so use Replace in that case.
    /// </summary>
    public void AddCommandLinkListener(System.Collections.Generic.List<ICommandLinkListener> newValue) {
        var index = CommandComponentsLookup.CommandLinkListener;
        var component = CreateComponent<CommandLinkListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds the component if absent or swaps it in if present, storing the given list reference
    /// itself rather than a copy.
    /// </summary>
    public void ReplaceCommandLinkListener(System.Collections.Generic.List<ICommandLinkListener> newValue) {
        var index = CommandComponentsLookup.CommandLinkListener;
        var component = CreateComponent<CommandLinkListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole component and its list however many listeners it holds; Entitas requires the
    /// component to exist.
    /// </summary>
    public void RemoveCommandLinkListener() {
        RemoveComponent(CommandComponentsLookup.CommandLinkListener);
    }

    /// <summary>
    /// Appends to the existing list object when there is one, otherwise starts a new list. It then
    /// replaces the component, which raises the Entitas replace event even though the list object
    /// may be unchanged. Adding the same listener twice puts it in the list twice.
    /// </summary>
    public void AddCommandLinkListener(ICommandLinkListener value) {
        var list = hasCommandLinkListener
                ? commandLinkListener.value
                : new System.Collections.Generic.List<ICommandLinkListener>();
        list.Add(value);
        ReplaceCommandLinkListener(list);
    }

    /// <summary>
    /// Requires the component to be present. List.Remove drops only the first matching listener and
    /// does nothing for one not in the list. With removeComponentWhenEmpty true and the list left
    /// empty, the component is removed. Otherwise it is replaced, keeping an empty list when the
    /// flag is false.
    /// </summary>
    public void RemoveCommandLinkListener(ICommandLinkListener value, bool removeComponentWhenEmpty = true) {
        var list = commandLinkListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCommandLinkListener();
        } else {
            ReplaceCommandLinkListener(list);
        }
    }

    /// <summary>
    /// Link ties this command to one game entity, stored in the component's e field.
    /// </summary>
    public LinkComponent link { get { return (LinkComponent)GetComponent(CommandComponentsLookup.Link); } }
    public bool hasLink { get { return HasComponent(CommandComponentsLookup.Link); } }

    /// <summary>
    /// Adds Link holding newE; use ReplaceLink when the entity already has one.
    /// </summary>
    public void AddLink(GameEntity newE) {
        var index = CommandComponentsLookup.Link;
        var component = CreateComponent<LinkComponent>(index);
        component.e = newE;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the linked game entity on an existing Link, or adds Link when it is missing.
    /// </summary>
    public void ReplaceLink(GameEntity newE) {
        var index = CommandComponentsLookup.Link;
        var component = CreateComponent<LinkComponent>(index);
        component.e = newE;
        ReplaceComponent(index, component);
    }

    public void RemoveLink() {
        RemoveComponent(CommandComponentsLookup.Link);
    }

    /// <summary>
    /// PauseGame carries one bool, silent, which AddPauseGame or ReplacePauseGame sets.
    /// </summary>
    public PauseGameComponent pauseGame { get { return (PauseGameComponent)GetComponent(CommandComponentsLookup.PauseGame); } }
    public bool hasPauseGame { get { return HasComponent(CommandComponentsLookup.PauseGame); } }

    public void AddPauseGame(bool newSilent) {
        var index = CommandComponentsLookup.PauseGame;
        var component = CreateComponent<PauseGameComponent>(index);
        component.silent = newSilent;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces in place, or adds when absent, so a later request can change silent without
    /// removing the component first.
    /// </summary>
    public void ReplacePauseGame(bool newSilent) {
        var index = CommandComponentsLookup.PauseGame;
        var component = CreateComponent<PauseGameComponent>(index);
        component.silent = newSilent;
        ReplaceComponent(index, component);
    }

    public void RemovePauseGame() {
        RemoveComponent(CommandComponentsLookup.PauseGame);
    }

    /// <summary>
    /// Processed marks a command as handled; DestroyProcessedCommandSystem destroys every command
    /// carrying it during its Cleanup.
    /// </summary>
    public bool isProcessed {
        get { return HasComponent(CommandComponentsLookup.Processed); }
        set {
            if (value != isProcessed) {
                var index = CommandComponentsLookup.Processed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : processedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly ProcessedComponent processedComponent = new ProcessedComponent();

    /// <summary>
    /// Flag for ResetProgress at index 10, with the same change-only setter.
    /// </summary>
    public bool isResetProgress {
        get { return HasComponent(CommandComponentsLookup.ResetProgress); }
        set {
            if (value != isResetProgress) {
                var index = CommandComponentsLookup.ResetProgress;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resetProgressComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly ResetProgressComponent resetProgressComponent = new ResetProgressComponent();

    /// <summary>
    /// Flag for ResolveBoard at index 11.
    /// </summary>
    public bool isResolveBoard {
        get { return HasComponent(CommandComponentsLookup.ResolveBoard); }
        set {
            if (value != isResolveBoard) {
                var index = CommandComponentsLookup.ResolveBoard;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resolveBoardComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly ResolveBoardComponent resolveBoardComponent = new ResolveBoardComponent();

    /// <summary>
    /// Flag for ResolveTutorial; the getter is a plain HasComponent check on index 12.
    /// </summary>
    public bool isResolveTutorial {
        get { return HasComponent(CommandComponentsLookup.ResolveTutorial); }
        set {
            if (value != isResolveTutorial) {
                var index = CommandComponentsLookup.ResolveTutorial;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resolveTutorialComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly ResolveTutorialComponent resolveTutorialComponent = new ResolveTutorialComponent();

    /// <summary>
    /// Flag for RestartRound at index 13, pooled on add like the others.
    /// </summary>
    public bool isRestartRound {
        get { return HasComponent(CommandComponentsLookup.RestartRound); }
        set {
            if (value != isRestartRound) {
                var index = CommandComponentsLookup.RestartRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : restartRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly RestartRoundComponent restartRoundComponent = new RestartRoundComponent();

    /// <summary>
    /// Flag for ResumeGame at index 14.
    /// </summary>
    public bool isResumeGame {
        get { return HasComponent(CommandComponentsLookup.ResumeGame); }
        set {
            if (value != isResumeGame) {
                var index = CommandComponentsLookup.ResumeGame;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resumeGameComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly ResumeGameComponent resumeGameComponent = new ResumeGameComponent();

    /// <summary>
    /// Flag for Shuffle at index 15, distinct from BoostShuffle at index 3.
    /// </summary>
    public bool isShuffle {
        get { return HasComponent(CommandComponentsLookup.Shuffle); }
        set {
            if (value != isShuffle) {
                var index = CommandComponentsLookup.Shuffle;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shuffleComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly ShuffleComponent shuffleComponent = new ShuffleComponent();

    /// <summary>
    /// Flag for SkipBoostDoublePieceScore at index 16.
    /// </summary>
    public bool isSkipBoostDoublePieceScore {
        get { return HasComponent(CommandComponentsLookup.SkipBoostDoublePieceScore); }
        set {
            if (value != isSkipBoostDoublePieceScore) {
                var index = CommandComponentsLookup.SkipBoostDoublePieceScore;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : skipBoostDoublePieceScoreComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly SkipBoostDoublePieceScoreComponent skipBoostDoublePieceScoreComponent = new SkipBoostDoublePieceScoreComponent();

    /// <summary>
    /// Flag for SkipBoostShuffle at index 17.
    /// </summary>
    public bool isSkipBoostShuffle {
        get { return HasComponent(CommandComponentsLookup.SkipBoostShuffle); }
        set {
            if (value != isSkipBoostShuffle) {
                var index = CommandComponentsLookup.SkipBoostShuffle;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : skipBoostShuffleComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly SkipBoostShuffleComponent skipBoostShuffleComponent = new SkipBoostShuffleComponent();

    /// <summary>
    /// Flag for StartRound at index 18, the last index below TotalComponents of 19.
    /// </summary>
    public bool isStartRound {
        get { return HasComponent(CommandComponentsLookup.StartRound); }
        set {
            if (value != isStartRound) {
                var index = CommandComponentsLookup.StartRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : startRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared StartRound instance used when the pool is empty, like each static field above.
    /// </summary>
    static readonly StartRoundComponent startRoundComponent = new StartRoundComponent();
}
