/// <summary>
/// Supplies the matchers that select command entities by component index. On first access, each
/// named property builds an all-of matcher over a single index from CommandComponentsLookup. It
/// gives that matcher the component name table so it prints readable names, then caches it in a
/// static field so later calls return the same object. The AllOf and AnyOf helpers forward to
/// Entitas for combinations, such as a matcher requiring both Command and Processed.
/// </summary>
public sealed class CommandMatcher {
    /// <summary>
    /// Matches entities holding every listed index. For example,
    /// AllOf(CommandComponentsLookup.Command, CommandComponentsLookup.Processed) selects entities
    /// with both 5 and 9. These helpers do not set componentNames.
    /// </summary>
    public static Entitas.IAllOfMatcher<CommandEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<CommandEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, so AllOf(CommandMatcher.Command, CommandMatcher.Processed) needs
    /// both components present.
    /// </summary>
    public static Entitas.IAllOfMatcher<CommandEntity> AllOf(params Entitas.IMatcher<CommandEntity>[] matchers) {
        return Entitas.Matcher<CommandEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities holding at least one listed index. For example, indices 3 and 15 select
    /// either BoostShuffle or Shuffle commands.
    /// </summary>
    public static Entitas.IAnyOfMatcher<CommandEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<CommandEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher form of AnyOf, for instance AnyOf(CommandMatcher.PauseGame,
    /// CommandMatcher.ResumeGame).
    /// </summary>
    public static Entitas.IAnyOfMatcher<CommandEntity> AnyOf(params Entitas.IMatcher<CommandEntity>[] matchers) {
        return Entitas.Matcher<CommandEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Null until BoostDoublePieceScore is first read; from then on it holds the cached matcher.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherBoostDoublePieceScore;

    public static Entitas.IMatcher<CommandEntity> BoostDoublePieceScore {
        get {
            // The null check makes construction happen once. The cast to Matcher exposes
            // componentNames, which the IMatcher interface does not offer.
            if (_matcherBoostDoublePieceScore == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostDoublePieceScore);
                // Without these names the matcher would describe itself by raw indices such as 0
                // instead of BoostDoublePieceScore.
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostDoublePieceScore = matcher;
            }

            // Returns the same object on every call after the first, so two reads compare equal by
            // reference.
            return _matcherBoostDoublePieceScore;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherBoostPieceScore;

    /// <summary>
    /// Selects entities with BoostPieceScore at index 1, built lazily like every property here.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> BoostPieceScore {
        get {
            if (_matcherBoostPieceScore == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostPieceScore);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostPieceScore = matcher;
            }

            return _matcherBoostPieceScore;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherBoostScoreMultiplier;

    /// <summary>
    /// Cached all-of matcher for index 2, BoostScoreMultiplier.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> BoostScoreMultiplier {
        get {
            if (_matcherBoostScoreMultiplier == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostScoreMultiplier);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostScoreMultiplier = matcher;
            }

            return _matcherBoostScoreMultiplier;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherBoostShuffle;

    /// <summary>
    /// Selects BoostShuffle commands at index 3.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> BoostShuffle {
        get {
            if (_matcherBoostShuffle == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostShuffle);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostShuffle = matcher;
            }

            return _matcherBoostShuffle;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherCleanupPreviousRound;

    /// <summary>
    /// CleanupPreviousRoundCommandSystem.GetTrigger builds its collector from this cached instance.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> CleanupPreviousRound {
        get {
            if (_matcherCleanupPreviousRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CleanupPreviousRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCleanupPreviousRound = matcher;
            }

            return _matcherCleanupPreviousRound;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherCommand;

    /// <summary>
    /// Matches index 5, the Command flag every factory extension sets, so it selects every command
    /// built through them.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Command {
        get {
            if (_matcherCommand == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Command);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommand = matcher;
            }

            return _matcherCommand;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherCommandLinkListener;

    /// <summary>
    /// Selects entities with a CommandLinkListener component, index 6.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> CommandLinkListener {
        get {
            if (_matcherCommandLinkListener == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CommandLinkListener);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommandLinkListener = matcher;
            }

            return _matcherCommandLinkListener;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherLink;

    /// <summary>
    /// Selects entities whose Link component, index 7, is present, whatever game entity it points
    /// to.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Link {
        get {
            if (_matcherLink == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Link);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherLink = matcher;
            }

            return _matcherLink;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherPauseGame;

    /// <summary>
    /// Matches PauseGame at index 8 regardless of its silent value, because matchers test only
    /// whether a component is present.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> PauseGame {
        get {
            if (_matcherPauseGame == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.PauseGame);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherPauseGame = matcher;
            }

            return _matcherPauseGame;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherProcessed;

    /// <summary>
    /// DestroyProcessedCommandSystem groups on this matcher, so every command flagged Processed,
    /// index 9, is destroyed at cleanup.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Processed {
        get {
            if (_matcherProcessed == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Processed);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherProcessed = matcher;
            }

            return _matcherProcessed;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherResetProgress;

    /// <summary>
    /// Selects ResetProgress commands, index 10.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> ResetProgress {
        get {
            if (_matcherResetProgress == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResetProgress);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResetProgress = matcher;
            }

            return _matcherResetProgress;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherResolveBoard;

    /// <summary>
    /// Selects ResolveBoard commands, index 11.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> ResolveBoard {
        get {
            if (_matcherResolveBoard == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResolveBoard);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResolveBoard = matcher;
            }

            return _matcherResolveBoard;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherResolveTutorial;

    /// <summary>
    /// Selects ResolveTutorial commands, index 12.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> ResolveTutorial {
        get {
            if (_matcherResolveTutorial == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResolveTutorial);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResolveTutorial = matcher;
            }

            return _matcherResolveTutorial;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherRestartRound;

    /// <summary>
    /// Selects RestartRound commands, index 13.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> RestartRound {
        get {
            if (_matcherRestartRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.RestartRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherRestartRound = matcher;
            }

            return _matcherRestartRound;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherResumeGame;

    /// <summary>
    /// Selects ResumeGame commands, index 14.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> ResumeGame {
        get {
            if (_matcherResumeGame == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResumeGame);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResumeGame = matcher;
            }

            return _matcherResumeGame;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherShuffle;

    /// <summary>
    /// Selects Shuffle commands at index 15; BoostShuffle has a separate index and matcher.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Shuffle {
        get {
            if (_matcherShuffle == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Shuffle);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherShuffle = matcher;
            }

            return _matcherShuffle;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherSkipBoostDoublePieceScore;

    /// <summary>
    /// Selects SkipBoostDoublePieceScore commands, index 16.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> SkipBoostDoublePieceScore {
        get {
            if (_matcherSkipBoostDoublePieceScore == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.SkipBoostDoublePieceScore);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherSkipBoostDoublePieceScore = matcher;
            }

            return _matcherSkipBoostDoublePieceScore;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherSkipBoostShuffle;

    /// <summary>
    /// Selects SkipBoostShuffle commands, index 17.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> SkipBoostShuffle {
        get {
            if (_matcherSkipBoostShuffle == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.SkipBoostShuffle);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherSkipBoostShuffle = matcher;
            }

            return _matcherSkipBoostShuffle;
        }
    }

    static Entitas.IMatcher<CommandEntity> _matcherStartRound;

    /// <summary>
    /// Selects StartRound commands at index 18, the component that CreateStartRound on the command
    /// context sets.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> StartRound {
        get {
            if (_matcherStartRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.StartRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherStartRound = matcher;
            }

            return _matcherStartRound;
        }
    }
}
