/*
 * Holds game-wide state as single-instance components: each component kind here is carried by at
 * most one entity, which is found on demand through a cached group and its GetSingleEntity lookup.
 * Value components get an entity getter, a component getter, a has-check and Set, Replace and
 * Remove methods; Set refuses a second instance, Replace creates or updates, and Remove destroys
 * the holding entity. Flag components get an entity getter and an is-property whose setter either
 * creates a fresh entity or destroys the existing one. No field caches any of this, so each read
 * goes back to the group and sees changes made anywhere in the context.
 */
using Entitas;

public sealed class GameStateContext : Entitas.Context<GameStateEntity>
{
    /// <summary>
    /// Passes the component count from GameStateComponentsLookup so entity component slots match
    /// the generated indices, starts creation indices at 0, and names the context "GameState" with
    /// the lookup's names and types for error text and debugging. The lambda gives each created
    /// entity a SafeAERC, the Entitas reference counter that records owners by identity, so
    /// retaining twice with one owner or releasing an owner that never retained raises an error
    /// rather than drifting the count.
    /// </summary>
    public GameStateContext()
      : base(GameStateComponentsLookup.TotalComponents, 0, new ContextInfo("GameState", GameStateComponentsLookup.componentNames, GameStateComponentsLookup.componentTypes), entity => new SafeAERC(entity))
    {
    }

    /// <summary>
    /// Finds the one entity carrying the AchievementCompleted flag. GetSingleEntity returns null
    /// when the group is empty and throws when it holds more than one entity, so the
    /// single-instance rule is checked on every read as well as on every write below.
    /// </summary>
    public GameStateEntity achievementCompletedEntity
    {
      get
      {
        // GetGroup keeps groups per matcher, so repeated calls return the same live group instead
        // of scanning all entities again; each read costs a lookup plus the count check.
        return this.GetGroup(GameStateMatcher.AchievementCompleted).GetSingleEntity();
      }
    }

    /// <summary>
    /// True exactly when an entity carries the flag; there is no stored bool, so destroying that
    /// entity anywhere else turns this false at once.
    /// </summary>
    public bool isAchievementCompleted
    {
      get
      {
        return this.achievementCompletedEntity != null;
      }
      set
      {
        // The entity is read once and reused, so the comparison and the Destroy below both act on
        // the same instance.
        GameStateEntity achievementCompletedEntity = this.achievementCompletedEntity;
        // Returns early when the requested state already holds. Example: with no flag entity,
        // setting true compares true with (null != null), which is false, so it goes on and
        // creates one; setting true again compares true with true and returns, so no second entity
        // appears to make GetSingleEntity throw.
        if (value == (achievementCompletedEntity != null))
          return;
        // Turning the flag on always creates a new entity rather than tagging an existing one, and
        // turning it off destroys the whole holding entity, so any other component added to that
        // entity is removed with it.
        if (value)
          this.CreateEntity().isAchievementCompleted = true;
        else
          achievementCompletedEntity.Destroy();
      }
    }

    /// <summary>
    /// Same single-entity lookup as the flag above, here for a component that carries a float.
    /// </summary>
    public GameStateEntity achievementProgressEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.AchievementProgress).GetSingleEntity();
      }
    }

    /// <summary>
    /// Dereferences the lookup result directly, so with no AchievementProgress entity this throws a
    /// NullReferenceException; test hasAchievementProgress first or read achievementProgressEntity
    /// and check for null.
    /// </summary>
    public AchievementProgressComponent achievementProgress
    {
      get
      {
        return this.achievementProgressEntity.achievementProgress;
      }
    }

    /// <summary>
    /// Testing this and then reading achievementProgress runs the group lookup twice; holding the
    /// entity from achievementProgressEntity avoids the second pass.
    /// </summary>
    public bool hasAchievementProgress
    {
      get
      {
        return this.achievementProgressEntity != null;
      }
    }

    /// <summary>
    /// One-time creator for the AchievementProgress entity. While one exists it throws
    /// EntitasException, whose hint points to ReplaceAchievementProgress, so the group never grows
    /// past one entity and later GetSingleEntity calls keep working.
    /// </summary>
    public GameStateEntity SetAchievementProgress(float newValue)
    {
      if (this.hasAchievementProgress)
        throw new EntitasException("Could not set AchievementProgress!\n" + this + " already has an entity with AchievementProgressComponent!", "You should check if the context already has a achievementProgressEntity before setting it or use context.ReplaceAchievementProgress().");
      // CreateEntity goes through the constructor's factory, so the new entity gets its own
      // SafeAERC before the component is added.
      GameStateEntity entity = this.CreateEntity();
      entity.AddAchievementProgress(newValue);
      // Returns the new entity so the caller can work with it directly; the Replace method below
      // does not return it.
      return entity;
    }

    /// <summary>
    /// Create-or-update: with no entity it falls to SetAchievementProgress, whose duplicate check
    /// cannot fire because the lookup just found none; otherwise it replaces the component on the
    /// existing entity. Example: ReplaceAchievementProgress(0.5f) on an empty context creates one
    /// entity; a later call with 0.75f updates that same entity and the count stays at one.
    /// </summary>
    public void ReplaceAchievementProgress(float newValue)
    {
      GameStateEntity target = this.achievementProgressEntity;
      if (target == null)
        target = this.SetAchievementProgress(newValue);
      else
        target.ReplaceAchievementProgress(newValue);
    }

    /// <summary>
    /// Destroys the holding entity instead of only removing the component. An AchievementProgress
    /// entity must exist, because Destroy is called on the lookup result and a null result throws
    /// NullReferenceException.
    /// </summary>
    public void RemoveAchievementProgress()
    {
      this.achievementProgressEntity.Destroy();
    }

    /// <summary>
    /// Lookup for the entity holding AchievementsType, which carries a string value.
    /// </summary>
    public GameStateEntity achievementsTypeEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.AchievementsType).GetSingleEntity();
      }
    }

    public AchievementsTypeComponent achievementsType
    {
      get
      {
        // Throws NullReferenceException when no AchievementsType entity exists; check
        // hasAchievementsType before reading.
        return this.achievementsTypeEntity.achievementsType;
      }
    }

    public bool hasAchievementsType
    {
      get
      {
        return this.achievementsTypeEntity != null;
      }
    }

    /// <summary>
    /// Same single-instance rule as the other Set methods; the string goes unchanged to
    /// AddAchievementsType.
    /// </summary>
    public GameStateEntity SetAchievementsType(string newValue)
    {
      if (this.hasAchievementsType)
        throw new EntitasException("Could not set AchievementsType!\n" + this + " already has an entity with AchievementsTypeComponent!", "You should check if the context already has a achievementsTypeEntity before setting it or use context.ReplaceAchievementsType().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddAchievementsType(newValue);
      return entity;
    }

    /// <summary>
    /// Can be called any number of times without creating a second AchievementsType entity, since
    /// it creates only when the lookup returned null.
    /// </summary>
    public void ReplaceAchievementsType(string newValue)
    {
      GameStateEntity target = this.achievementsTypeEntity;
      if (target == null)
        target = this.SetAchievementsType(newValue);
      else
        target.ReplaceAchievementsType(newValue);
    }

    public void RemoveAchievementsType()
    {
      // Requires an existing AchievementsType entity; after this, hasAchievementsType reads false
      // and a later Set call succeeds again.
      this.achievementsTypeEntity.Destroy();
    }

    public GameStateEntity achievementsUnlockedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.AchievementsUnlocked).GetSingleEntity();
      }
    }

    /// <summary>
    /// Presence-only flag: the getter tests whether the entity exists and reads no data from it.
    /// </summary>
    public bool isAchievementsUnlocked
    {
      get
      {
        return this.achievementsUnlockedEntity != null;
      }
      set
      {
        GameStateEntity achievementsUnlockedEntity = this.achievementsUnlockedEntity;
        // Assigning the current state does nothing, so code may set this repeatedly without
        // creating or destroying entities each time.
        if (value == (achievementsUnlockedEntity != null))
          return;
        if (value)
          this.CreateEntity().isAchievementsUnlocked = true;
        else
          achievementsUnlockedEntity.Destroy();
      }
    }

    public GameStateEntity activatedBoostsEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ActivatedBoosts).GetSingleEntity();
      }
    }

    /// <summary>
    /// Reads the ActivatedBoosts component off the single entity; throws NullReferenceException
    /// when hasActivatedBoosts is false.
    /// </summary>
    public ActivatedBoostsComponent activatedBoosts
    {
      get
      {
        return this.activatedBoostsEntity.activatedBoosts;
      }
    }

    public bool hasActivatedBoosts
    {
      get
      {
        return this.activatedBoostsEntity != null;
      }
    }

    /// <summary>
    /// Integer counterpart of the Set methods above. A second call while an ActivatedBoosts entity
    /// exists throws EntitasException rather than overwriting the value.
    /// </summary>
    public GameStateEntity SetActivatedBoosts(int newValue)
    {
      if (this.hasActivatedBoosts)
        throw new EntitasException("Could not set ActivatedBoosts!\n" + this + " already has an entity with ActivatedBoostsComponent!", "You should check if the context already has a activatedBoostsEntity before setting it or use context.ReplaceActivatedBoosts().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddActivatedBoosts(newValue);
      return entity;
    }

    /// <summary>
    /// Use this when the entity may or may not exist; unlike SetActivatedBoosts it never throws for
    /// an existing entity and returns nothing.
    /// </summary>
    public void ReplaceActivatedBoosts(int newValue)
    {
      GameStateEntity target = this.activatedBoostsEntity;
      if (target == null)
        target = this.SetActivatedBoosts(newValue);
      else
        target.ReplaceActivatedBoosts(newValue);
    }

    public void RemoveActivatedBoosts()
    {
      // Destroying the whole entity means a later ReplaceActivatedBoosts creates a fresh one
      // rather than reviving this instance.
      this.activatedBoostsEntity.Destroy();
    }

    public GameStateEntity blockDoublePieceScoreBoostEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.BlockDoublePieceScoreBoost).GetSingleEntity();
      }
    }

    /// <summary>
    /// Reports entity presence only; the BlockDoublePieceScoreBoost component carries no data of
    /// its own.
    /// </summary>
    public bool isBlockDoublePieceScoreBoost
    {
      get
      {
        return this.blockDoublePieceScoreBoostEntity != null;
      }
      set
      {
        GameStateEntity blockDoublePieceScoreBoostEntity = this.blockDoublePieceScoreBoostEntity;
        // Same early return as the other flag setters: equal states leave the context untouched,
        // so no duplicate entity arises.
        if (value == (blockDoublePieceScoreBoostEntity != null))
          return;
        if (value)
          this.CreateEntity().isBlockDoublePieceScoreBoost = true;
        else
          blockDoublePieceScoreBoostEntity.Destroy();
      }
    }

    public GameStateEntity blockPieceScoreBoostEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.BlockPieceScoreBoost).GetSingleEntity();
      }
    }

    public bool isBlockPieceScoreBoost
    {
      get
      {
        // True exactly while an entity with BlockPieceScoreBoost exists; destroying that entity
        // from anywhere clears it.
        return this.blockPieceScoreBoostEntity != null;
      }
      set
      {
        GameStateEntity blockPieceScoreBoostEntity = this.blockPieceScoreBoostEntity;
        if (value == (blockPieceScoreBoostEntity != null))
          return;
        // Setting true creates a separate entity just for this flag; it is never added to an
        // entity that already exists.
        if (value)
          this.CreateEntity().isBlockPieceScoreBoost = true;
        else
          blockPieceScoreBoostEntity.Destroy();
      }
    }

    public GameStateEntity blockScoreMultiplierBoostEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.BlockScoreMultiplierBoost).GetSingleEntity();
      }
    }

    public bool isBlockScoreMultiplierBoost
    {
      get
      {
        // Presence test on the group's single entity; throws only if two or more
        // BlockScoreMultiplierBoost entities were somehow created outside this setter.
        return this.blockScoreMultiplierBoostEntity != null;
      }
      set
      {
        GameStateEntity blockScoreMultiplierBoostEntity = this.blockScoreMultiplierBoostEntity;
        if (value == (blockScoreMultiplierBoostEntity != null))
          return;
        // Setting false destroys the entity holding the flag, not merely the flag component.
        if (value)
          this.CreateEntity().isBlockScoreMultiplierBoost = true;
        else
          blockScoreMultiplierBoostEntity.Destroy();
      }
    }

    public GameStateEntity blockShuffleBoostEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.BlockShuffleBoost).GetSingleEntity();
      }
    }

    public bool isBlockShuffleBoost
    {
      get
      {
        // Like the other block flags, this reads the group afresh on every call rather than
        // caching a bool.
        return this.blockShuffleBoostEntity != null;
      }
      set
      {
        GameStateEntity blockShuffleBoostEntity = this.blockShuffleBoostEntity;
        if (value == (blockShuffleBoostEntity != null))
          return;
        // Toggling on twice leaves one entity, because the second assignment finds one already
        // present and returns early.
        if (value)
          this.CreateEntity().isBlockShuffleBoost = true;
        else
          blockShuffleBoostEntity.Destroy();
      }
    }

    public GameStateEntity boardEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.Board).GetSingleEntity();
      }
    }

    /// <summary>
    /// Throws NullReferenceException when no Board entity exists; guard with hasBoard.
    /// </summary>
    public BoardComponent board
    {
      get
      {
        return this.boardEntity.board;
      }
    }

    public bool hasBoard
    {
      get
      {
        return this.boardEntity != null;
      }
    }

    /// <summary>
    /// Board holds two ints, newX and newY, which are always given together here; there is no
    /// method in this context that sets only one of them.
    /// </summary>
    public GameStateEntity SetBoard(int newX, int newY)
    {
      if (this.hasBoard)
        throw new EntitasException("Could not set Board!\n" + this + " already has an entity with BoardComponent!", "You should check if the context already has a boardEntity before setting it or use context.ReplaceBoard().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddBoard(newX, newY);
      return entity;
    }

    /// <summary>
    /// Both values are replaced at once, so changing only one means reading the other from board
    /// first and passing it back unchanged.
    /// </summary>
    public void ReplaceBoard(int newX, int newY)
    {
      GameStateEntity target = this.boardEntity;
      if (target == null)
        target = this.SetBoard(newX, newY);
      else
        target.ReplaceBoard(newX, newY);
    }

    /// <summary>
    /// Requires a Board entity; calling it on an empty context throws NullReferenceException from
    /// the null lookup result.
    /// </summary>
    public void RemoveBoard()
    {
      this.boardEntity.Destroy();
    }

    public GameStateEntity boosterAchievementEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.BoosterAchievement).GetSingleEntity();
      }
    }

    /// <summary>
    /// Reads the BoosterAchievement component off the single entity; throws when
    /// hasBoosterAchievement is false.
    /// </summary>
    public BoosterAchievementComponent boosterAchievement
    {
      get
      {
        return this.boosterAchievementEntity.boosterAchievement;
      }
    }

    public bool hasBoosterAchievement
    {
      get
      {
        return this.boosterAchievementEntity != null;
      }
    }

    /// <summary>
    /// Takes three ints, start amount, amount and target amount, passed in this order to
    /// AddBoosterAchievement; swapping arguments is not caught because all three share a type.
    /// </summary>
    public GameStateEntity SetBoosterAchievement(int newStartAmount, int newAmount, int newTargetAmount)
    {
      if (this.hasBoosterAchievement)
        throw new EntitasException("Could not set BoosterAchievement!\n" + this + " already has an entity with BoosterAchievementComponent!", "You should check if the context already has a boosterAchievementEntity before setting it or use context.ReplaceBoosterAchievement().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddBoosterAchievement(newStartAmount, newAmount, newTargetAmount);
      return entity;
    }

    /// <summary>
    /// Replaces all three values together; updating one field means passing the other two back from
    /// boosterAchievement.
    /// </summary>
    public void ReplaceBoosterAchievement(int newStartAmount, int newAmount, int newTargetAmount)
    {
      GameStateEntity target = this.boosterAchievementEntity;
      if (target == null)
        target = this.SetBoosterAchievement(newStartAmount, newAmount, newTargetAmount);
      else
        target.ReplaceBoosterAchievement(newStartAmount, newAmount, newTargetAmount);
    }

    public void RemoveBoosterAchievement()
    {
      // Destroys the BoosterAchievement entity; it must exist or the call throws
      // NullReferenceException.
      this.boosterAchievementEntity.Destroy();
    }

    public GameStateEntity boosterTutorialStateEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.BoosterTutorialState).GetSingleEntity();
      }
    }

    public BoosterTutorialStateComponent boosterTutorialState
    {
      get
      {
        // Throws NullReferenceException when no BoosterTutorialState entity exists.
        return this.boosterTutorialStateEntity.boosterTutorialState;
      }
    }

    public bool hasBoosterTutorialState
    {
      get
      {
        return this.boosterTutorialStateEntity != null;
      }
    }

    /// <summary>
    /// Stores one BoostType value; a second Set while the entity exists throws EntitasException
    /// instead of changing it.
    /// </summary>
    public GameStateEntity SetBoosterTutorialState(BoostType newValue)
    {
      if (this.hasBoosterTutorialState)
        throw new EntitasException("Could not set BoosterTutorialState!\n" + this + " already has an entity with BoosterTutorialStateComponent!", "You should check if the context already has a boosterTutorialStateEntity before setting it or use context.ReplaceBoosterTutorialState().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddBoosterTutorialState(newValue);
      return entity;
    }

    /// <summary>
    /// Switches the stored BoostType in place when the entity exists, otherwise creates it through
    /// SetBoosterTutorialState.
    /// </summary>
    public void ReplaceBoosterTutorialState(BoostType newValue)
    {
      GameStateEntity target = this.boosterTutorialStateEntity;
      if (target == null)
        target = this.SetBoosterTutorialState(newValue);
      else
        target.ReplaceBoosterTutorialState(newValue);
    }

    public void RemoveBoosterTutorialState()
    {
      // Requires the entity to exist; afterwards hasBoosterTutorialState is false and Set may be
      // called again.
      this.boosterTutorialStateEntity.Destroy();
    }

    public GameStateEntity checkGameOverEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.CheckGameOver).GetSingleEntity();
      }
    }

    /// <summary>
    /// Presence-only flag: true while an entity carrying CheckGameOver exists.
    /// </summary>
    public bool isCheckGameOver
    {
      get
      {
        return this.checkGameOverEntity != null;
      }
      set
      {
        GameStateEntity checkGameOverEntity = this.checkGameOverEntity;
        // Setting true while the flag already exists is ignored, so it cannot stack into several
        // entities.
        if (value == (checkGameOverEntity != null))
          return;
        if (value)
          this.CreateEntity().isCheckGameOver = true;
        else
          checkGameOverEntity.Destroy();
      }
    }

    public GameStateEntity connectAchievementEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ConnectAchievement).GetSingleEntity();
      }
    }

    /// <summary>
    /// Throws NullReferenceException when no ConnectAchievement entity exists; check
    /// hasConnectAchievement first.
    /// </summary>
    public ConnectAchievementComponent connectAchievement
    {
      get
      {
        return this.connectAchievementEntity.connectAchievement;
      }
    }

    public bool hasConnectAchievement
    {
      get
      {
        return this.connectAchievementEntity != null;
      }
    }

    /// <summary>
    /// Three ints in order minimum length, amount, target amount; as with BoosterAchievement, all
    /// share one type, so argument order is the only guard.
    /// </summary>
    public GameStateEntity SetConnectAchievement(int newMinLength, int newAmount, int newTargetAmount)
    {
      if (this.hasConnectAchievement)
        throw new EntitasException("Could not set ConnectAchievement!\n" + this + " already has an entity with ConnectAchievementComponent!", "You should check if the context already has a connectAchievementEntity before setting it or use context.ReplaceConnectAchievement().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddConnectAchievement(newMinLength, newAmount, newTargetAmount);
      return entity;
    }

    /// <summary>
    /// Create-or-update for all three values at once; partial updates must resend the unchanged
    /// ones read from connectAchievement.
    /// </summary>
    public void ReplaceConnectAchievement(int newMinLength, int newAmount, int newTargetAmount)
    {
      GameStateEntity target = this.connectAchievementEntity;
      if (target == null)
        target = this.SetConnectAchievement(newMinLength, newAmount, newTargetAmount);
      else
        target.ReplaceConnectAchievement(newMinLength, newAmount, newTargetAmount);
    }

    public void RemoveConnectAchievement()
    {
      // Destroys the ConnectAchievement entity; calling it when none exists throws
      // NullReferenceException.
      this.connectAchievementEntity.Destroy();
    }

    public GameStateEntity currentLinkScoreEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.CurrentLinkScore).GetSingleEntity();
      }
    }

    public CurrentLinkScoreComponent currentLinkScore
    {
      get
      {
        // Throws NullReferenceException when no CurrentLinkScore entity exists.
        return this.currentLinkScoreEntity.currentLinkScore;
      }
    }

    public bool hasCurrentLinkScore
    {
      get
      {
        return this.currentLinkScoreEntity != null;
      }
    }

    /// <summary>
    /// Takes a System.Numerics.BigInteger, which has no fixed size, so the stored value cannot wrap
    /// the way an int or long would when it grows large.
    /// </summary>
    public GameStateEntity SetCurrentLinkScore(System.Numerics.BigInteger newValue)
    {
      if (this.hasCurrentLinkScore)
        throw new EntitasException("Could not set CurrentLinkScore!\n" + this + " already has an entity with CurrentLinkScoreComponent!", "You should check if the context already has a currentLinkScoreEntity before setting it or use context.ReplaceCurrentLinkScore().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddCurrentLinkScore(newValue);
      return entity;
    }

    /// <summary>
    /// Updates the BigInteger in place on the existing entity, or creates the entity through
    /// SetCurrentLinkScore on first use.
    /// </summary>
    public void ReplaceCurrentLinkScore(System.Numerics.BigInteger newValue)
    {
      GameStateEntity target = this.currentLinkScoreEntity;
      if (target == null)
        target = this.SetCurrentLinkScore(newValue);
      else
        target.ReplaceCurrentLinkScore(newValue);
    }

    public void RemoveCurrentLinkScore()
    {
      // Requires a CurrentLinkScore entity; afterwards hasCurrentLinkScore reads false.
      this.currentLinkScoreEntity.Destroy();
    }

    public GameStateEntity currentTutorialStepEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.CurrentTutorialStep).GetSingleEntity();
      }
    }

    public CurrentTutorialStepComponent currentTutorialStep
    {
      get
      {
        // Throws NullReferenceException when no CurrentTutorialStep entity exists.
        return this.currentTutorialStepEntity.currentTutorialStep;
      }
    }

    public bool hasCurrentTutorialStep
    {
      get
      {
        return this.currentTutorialStepEntity != null;
      }
    }

    /// <summary>
    /// One-time creator for the step value; a second call while it exists throws EntitasException,
    /// so use ReplaceCurrentTutorialStep to change it.
    /// </summary>
    public GameStateEntity SetCurrentTutorialStep(int newValue)
    {
      if (this.hasCurrentTutorialStep)
        throw new EntitasException("Could not set CurrentTutorialStep!\n" + this + " already has an entity with CurrentTutorialStepComponent!", "You should check if the context already has a currentTutorialStepEntity before setting it or use context.ReplaceCurrentTutorialStep().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddCurrentTutorialStep(newValue);
      return entity;
    }

    /// <summary>
    /// Example: on an empty context ReplaceCurrentTutorialStep(0) creates the entity;
    /// ReplaceCurrentTutorialStep(1) then updates that same entity.
    /// </summary>
    public void ReplaceCurrentTutorialStep(int newValue)
    {
      GameStateEntity target = this.currentTutorialStepEntity;
      if (target == null)
        target = this.SetCurrentTutorialStep(newValue);
      else
        target.ReplaceCurrentTutorialStep(newValue);
    }

    public void RemoveCurrentTutorialStep()
    {
      // Destroys the step entity; it must exist or the call throws NullReferenceException.
      this.currentTutorialStepEntity.Destroy();
    }

    public GameStateEntity doublePieceScoreBoostInfoSeenEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.DoublePieceScoreBoostInfoSeen).GetSingleEntity();
      }
    }

    public bool isDoublePieceScoreBoostInfoSeen
    {
      get
      {
        // True while an entity carrying DoublePieceScoreBoostInfoSeen exists; no other data is
        // read.
        return this.doublePieceScoreBoostInfoSeenEntity != null;
      }
      set
      {
        GameStateEntity doublePieceScoreBoostInfoSeenEntity = this.doublePieceScoreBoostInfoSeenEntity;
        // Equal states return at once, so this may be assigned on every pass without creating
        // duplicates.
        if (value == (doublePieceScoreBoostInfoSeenEntity != null))
          return;
        if (value)
          this.CreateEntity().isDoublePieceScoreBoostInfoSeen = true;
        else
          doublePieceScoreBoostInfoSeenEntity.Destroy();
      }
    }

    public GameStateEntity doublePieceScoreBoostNoAdAvailableEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.DoublePieceScoreBoostNoAdAvailable).GetSingleEntity();
      }
    }

    public bool isDoublePieceScoreBoostNoAdAvailable
    {
      get
      {
        // Presence-only flag backed by its own entity; the getter re-runs the group lookup on each
        // read.
        return this.doublePieceScoreBoostNoAdAvailableEntity != null;
      }
      set
      {
        GameStateEntity doublePieceScoreBoostNoAdAvailableEntity = this.doublePieceScoreBoostNoAdAvailableEntity;
        if (value == (doublePieceScoreBoostNoAdAvailableEntity != null))
          return;
        // Setting true creates a new entity just for this flag; setting false destroys it.
        if (value)
          this.CreateEntity().isDoublePieceScoreBoostNoAdAvailable = true;
        else
          doublePieceScoreBoostNoAdAvailableEntity.Destroy();
      }
    }

    public GameStateEntity doublePieceScoreBoostUnlockedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.DoublePieceScoreBoostUnlocked).GetSingleEntity();
      }
    }

    public bool isDoublePieceScoreBoostUnlocked
    {
      get
      {
        // True exactly while a DoublePieceScoreBoostUnlocked entity exists.
        return this.doublePieceScoreBoostUnlockedEntity != null;
      }
      set
      {
        GameStateEntity doublePieceScoreBoostUnlockedEntity = this.doublePieceScoreBoostUnlockedEntity;
        // Skips work when nothing would change, keeping at most one flag entity.
        if (value == (doublePieceScoreBoostUnlockedEntity != null))
          return;
        if (value)
          this.CreateEntity().isDoublePieceScoreBoostUnlocked = true;
        else
          doublePieceScoreBoostUnlockedEntity.Destroy();
      }
    }

    public GameStateEntity gamePausedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.GamePaused).GetSingleEntity();
      }
    }

    public GamePausedComponent gamePaused
    {
      get
      {
        // Throws NullReferenceException when no GamePaused entity exists.
        return this.gamePausedEntity.gamePaused;
      }
    }

    public bool hasGamePaused
    {
      get
      {
        // Reflects whether the GamePaused entity exists, not the value of its bool, so it is true
        // even when that entity was set with newSilent false.
        return this.gamePausedEntity != null;
      }
    }

    /// <summary>
    /// Carries one bool, newSilent; a second Set while the entity exists throws EntitasException.
    /// </summary>
    public GameStateEntity SetGamePaused(bool newSilent)
    {
      if (this.hasGamePaused)
        throw new EntitasException("Could not set GamePaused!\n" + this + " already has an entity with GamePausedComponent!", "You should check if the context already has a gamePausedEntity before setting it or use context.ReplaceGamePaused().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddGamePaused(newSilent);
      return entity;
    }

    /// <summary>
    /// Changes the stored bool on an existing entity without destroying it, so hasGamePaused stays
    /// true throughout.
    /// </summary>
    public void ReplaceGamePaused(bool newSilent)
    {
      GameStateEntity target = this.gamePausedEntity;
      if (target == null)
        target = this.SetGamePaused(newSilent);
      else
        target.ReplaceGamePaused(newSilent);
    }

    public void RemoveGamePaused()
    {
      // Destroys the GamePaused entity, after which hasGamePaused reads false; it must exist or
      // the call throws NullReferenceException.
      this.gamePausedEntity.Destroy();
    }

    public GameStateEntity globalRankAchievementEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.GlobalRankAchievement).GetSingleEntity();
      }
    }

    public GlobalRankAchievementComponent globalRankAchievement
    {
      get
      {
        // Throws NullReferenceException when no GlobalRankAchievement entity exists.
        return this.globalRankAchievementEntity.globalRankAchievement;
      }
    }

    public bool hasGlobalRankAchievement
    {
      get
      {
        return this.globalRankAchievementEntity != null;
      }
    }

    /// <summary>
    /// Stores two floats, a start rank and a target rank, given together in that order.
    /// </summary>
    public GameStateEntity SetGlobalRankAchievement(float newStartRank, float newTargetRank)
    {
      if (this.hasGlobalRankAchievement)
        throw new EntitasException("Could not set GlobalRankAchievement!\n" + this + " already has an entity with GlobalRankAchievementComponent!", "You should check if the context already has a globalRankAchievementEntity before setting it or use context.ReplaceGlobalRankAchievement().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddGlobalRankAchievement(newStartRank, newTargetRank);
      return entity;
    }

    /// <summary>
    /// Replaces both floats at once; changing one means passing the other back from
    /// globalRankAchievement.
    /// </summary>
    public void ReplaceGlobalRankAchievement(float newStartRank, float newTargetRank)
    {
      GameStateEntity target = this.globalRankAchievementEntity;
      if (target == null)
        target = this.SetGlobalRankAchievement(newStartRank, newTargetRank);
      else
        target.ReplaceGlobalRankAchievement(newStartRank, newTargetRank);
    }

    public void RemoveGlobalRankAchievement()
    {
      // Requires the entity; a missing one throws NullReferenceException.
      this.globalRankAchievementEntity.Destroy();
    }

    public GameStateEntity globalRankEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.GlobalRank).GetSingleEntity();
      }
    }

    public GlobalRankComponent globalRank
    {
      get
      {
        // Throws NullReferenceException when no GlobalRank entity exists.
        return this.globalRankEntity.globalRank;
      }
    }

    public bool hasGlobalRank
    {
      get
      {
        return this.globalRankEntity != null;
      }
    }

    /// <summary>
    /// Holds one float; a second Set while the entity exists throws EntitasException instead of
    /// overwriting.
    /// </summary>
    public GameStateEntity SetGlobalRank(float newValue)
    {
      if (this.hasGlobalRank)
        throw new EntitasException("Could not set GlobalRank!\n" + this + " already has an entity with GlobalRankComponent!", "You should check if the context already has a globalRankEntity before setting it or use context.ReplaceGlobalRank().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddGlobalRank(newValue);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the float; repeated calls keep a single GlobalRank entity.
    /// </summary>
    public void ReplaceGlobalRank(float newValue)
    {
      GameStateEntity target = this.globalRankEntity;
      if (target == null)
        target = this.SetGlobalRank(newValue);
      else
        target.ReplaceGlobalRank(newValue);
    }

    public void RemoveGlobalRank()
    {
      // Destroys the GlobalRank entity, which must exist.
      this.globalRankEntity.Destroy();
    }

    public GameStateEntity highscoreEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.Highscore).GetSingleEntity();
      }
    }

    public HighscoreComponent highscore
    {
      get
      {
        // Throws NullReferenceException when no Highscore entity exists.
        return this.highscoreEntity.highscore;
      }
    }

    public bool hasHighscore
    {
      get
      {
        return this.highscoreEntity != null;
      }
    }

    /// <summary>
    /// Stores a BigInteger, so the value has no upper bound and cannot overflow into a negative
    /// number.
    /// </summary>
    public GameStateEntity SetHighscore(System.Numerics.BigInteger newValue)
    {
      if (this.hasHighscore)
        throw new EntitasException("Could not set Highscore!\n" + this + " already has an entity with HighscoreComponent!", "You should check if the context already has a highscoreEntity before setting it or use context.ReplaceHighscore().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddHighscore(newValue);
      return entity;
    }

    /// <summary>
    /// Updates the existing Highscore in place or creates it; the method itself sets whatever value
    /// it is given, lower or higher than the current one.
    /// </summary>
    public void ReplaceHighscore(System.Numerics.BigInteger newValue)
    {
      GameStateEntity target = this.highscoreEntity;
      if (target == null)
        target = this.SetHighscore(newValue);
      else
        target.ReplaceHighscore(newValue);
    }

    public void RemoveHighscore()
    {
      // Destroys the Highscore entity; it must exist.
      this.highscoreEntity.Destroy();
    }

    public GameStateEntity hintActivatedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.HintActivated).GetSingleEntity();
      }
    }

    public bool isHintActivated
    {
      get
      {
        // True while an entity carrying HintActivated exists.
        return this.hintActivatedEntity != null;
      }
      set
      {
        GameStateEntity hintActivatedEntity = this.hintActivatedEntity;
        // Assigning the current state changes nothing; only a real transition creates or destroys
        // the entity.
        if (value == (hintActivatedEntity != null))
          return;
        if (value)
          this.CreateEntity().isHintActivated = true;
        else
          hintActivatedEntity.Destroy();
      }
    }

    public GameStateEntity levelUpTimeIntervalEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.LevelUpTimeInterval).GetSingleEntity();
      }
    }

    public LevelUpTimeIntervalComponent levelUpTimeInterval
    {
      get
      {
        // Throws NullReferenceException when no LevelUpTimeInterval entity exists.
        return this.levelUpTimeIntervalEntity.levelUpTimeInterval;
      }
    }

    public bool hasLevelUpTimeInterval
    {
      get
      {
        return this.levelUpTimeIntervalEntity != null;
      }
    }

    /// <summary>
    /// One int value; a second Set while the entity exists throws EntitasException.
    /// </summary>
    public GameStateEntity SetLevelUpTimeInterval(int newValue)
    {
      if (this.hasLevelUpTimeInterval)
        throw new EntitasException("Could not set LevelUpTimeInterval!\n" + this + " already has an entity with LevelUpTimeIntervalComponent!", "You should check if the context already has a levelUpTimeIntervalEntity before setting it or use context.ReplaceLevelUpTimeInterval().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddLevelUpTimeInterval(newValue);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the interval; use this rather than SetLevelUpTimeInterval when the
    /// entity may already exist.
    /// </summary>
    public void ReplaceLevelUpTimeInterval(int newValue)
    {
      GameStateEntity target = this.levelUpTimeIntervalEntity;
      if (target == null)
        target = this.SetLevelUpTimeInterval(newValue);
      else
        target.ReplaceLevelUpTimeInterval(newValue);
    }

    public void RemoveLevelUpTimeInterval()
    {
      // Destroys the LevelUpTimeInterval entity, which must exist.
      this.levelUpTimeIntervalEntity.Destroy();
    }

    public GameStateEntity movesCountEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.MovesCount).GetSingleEntity();
      }
    }

    public MovesCountComponent movesCount
    {
      get
      {
        // Throws NullReferenceException when no MovesCount entity exists.
        return this.movesCountEntity.movesCount;
      }
    }

    public bool hasMovesCount
    {
      get
      {
        return this.movesCountEntity != null;
      }
    }

    /// <summary>
    /// Creates the single MovesCount entity with the given int; fails with EntitasException if one
    /// already exists.
    /// </summary>
    public GameStateEntity SetMovesCount(int newValue)
    {
      if (this.hasMovesCount)
        throw new EntitasException("Could not set MovesCount!\n" + this + " already has an entity with MovesCountComponent!", "You should check if the context already has a movesCountEntity before setting it or use context.ReplaceMovesCount().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddMovesCount(newValue);
      return entity;
    }

    /// <summary>
    /// Example: ReplaceMovesCount(3) on an empty context creates the entity with 3;
    /// ReplaceMovesCount(4) then updates it to 4 on the same entity.
    /// </summary>
    public void ReplaceMovesCount(int newValue)
    {
      GameStateEntity target = this.movesCountEntity;
      if (target == null)
        target = this.SetMovesCount(newValue);
      else
        target.ReplaceMovesCount(newValue);
    }

    public void RemoveMovesCount()
    {
      // Destroys the MovesCount entity; it must exist.
      this.movesCountEntity.Destroy();
    }

    public GameStateEntity pendingDisappearEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PendingDisappear).GetSingleEntity();
      }
    }

    public PendingDisappearComponent pendingDisappear
    {
      get
      {
        // Throws NullReferenceException when no PendingDisappear entity exists.
        return this.pendingDisappearEntity.pendingDisappear;
      }
    }

    public bool hasPendingDisappear
    {
      get
      {
        return this.pendingDisappearEntity != null;
      }
    }

    /// <summary>
    /// Holds a HashSet of GameEntity, which refers to entities of another context and keeps each
    /// one at most once.
    /// </summary>
    public GameStateEntity SetPendingDisappear(System.Collections.Generic.HashSet<GameEntity> newValue)
    {
      if (this.hasPendingDisappear)
        throw new EntitasException("Could not set PendingDisappear!\n" + this + " already has an entity with PendingDisappearComponent!", "You should check if the context already has a pendingDisappearEntity before setting it or use context.ReplacePendingDisappear().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddPendingDisappear(newValue);
      return entity;
    }

    /// <summary>
    /// Replaces the whole set reference on the existing entity, or creates the entity through
    /// SetPendingDisappear.
    /// </summary>
    public void ReplacePendingDisappear(System.Collections.Generic.HashSet<GameEntity> newValue)
    {
      GameStateEntity target = this.pendingDisappearEntity;
      if (target == null)
        target = this.SetPendingDisappear(newValue);
      else
        target.ReplacePendingDisappear(newValue);
    }

    public void RemovePendingDisappear()
    {
      // Destroys the PendingDisappear entity; it must exist.
      this.pendingDisappearEntity.Destroy();
    }

    public GameStateEntity pendingMergeEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PendingMerge).GetSingleEntity();
      }
    }

    public PendingMergeComponent pendingMerge
    {
      get
      {
        // Throws NullReferenceException when no PendingMerge entity exists.
        return this.pendingMergeEntity.pendingMerge;
      }
    }

    public bool hasPendingMerge
    {
      get
      {
        return this.pendingMergeEntity != null;
      }
    }

    /// <summary>
    /// Like PendingDisappear, stores a HashSet of GameEntity; a second Set while the entity exists
    /// throws EntitasException.
    /// </summary>
    public GameStateEntity SetPendingMerge(System.Collections.Generic.HashSet<GameEntity> newValue)
    {
      if (this.hasPendingMerge)
        throw new EntitasException("Could not set PendingMerge!\n" + this + " already has an entity with PendingMergeComponent!", "You should check if the context already has a pendingMergeEntity before setting it or use context.ReplacePendingMerge().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddPendingMerge(newValue);
      return entity;
    }

    /// <summary>
    /// Swaps in the given set on the existing entity, or creates the entity on first use.
    /// </summary>
    public void ReplacePendingMerge(System.Collections.Generic.HashSet<GameEntity> newValue)
    {
      GameStateEntity target = this.pendingMergeEntity;
      if (target == null)
        target = this.SetPendingMerge(newValue);
      else
        target.ReplacePendingMerge(newValue);
    }

    public void RemovePendingMerge()
    {
      // Destroys the PendingMerge entity; it must exist.
      this.pendingMergeEntity.Destroy();
    }

    public GameStateEntity pieceScoreAchievementEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PieceScoreAchievement).GetSingleEntity();
      }
    }

    public PieceScoreAchievementComponent pieceScoreAchievement
    {
      get
      {
        // Throws NullReferenceException when no PieceScoreAchievement entity exists.
        return this.pieceScoreAchievementEntity.pieceScoreAchievement;
      }
    }

    public bool hasPieceScoreAchievement
    {
      get
      {
        return this.pieceScoreAchievementEntity != null;
      }
    }

    /// <summary>
    /// Stores one BigInteger target, so the value has no fixed upper bound.
    /// </summary>
    public GameStateEntity SetPieceScoreAchievement(System.Numerics.BigInteger newTargetPieceScore)
    {
      if (this.hasPieceScoreAchievement)
        throw new EntitasException("Could not set PieceScoreAchievement!\n" + this + " already has an entity with PieceScoreAchievementComponent!", "You should check if the context already has a pieceScoreAchievementEntity before setting it or use context.ReplacePieceScoreAchievement().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddPieceScoreAchievement(newTargetPieceScore);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the BigInteger target on the single entity.
    /// </summary>
    public void ReplacePieceScoreAchievement(System.Numerics.BigInteger newTargetPieceScore)
    {
      GameStateEntity target = this.pieceScoreAchievementEntity;
      if (target == null)
        target = this.SetPieceScoreAchievement(newTargetPieceScore);
      else
        target.ReplacePieceScoreAchievement(newTargetPieceScore);
    }

    public void RemovePieceScoreAchievement()
    {
      // Destroys the PieceScoreAchievement entity, which must exist.
      this.pieceScoreAchievementEntity.Destroy();
    }

    public GameStateEntity pieceScoreBoostInfoSeenEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PieceScoreBoostInfoSeen).GetSingleEntity();
      }
    }

    public bool isPieceScoreBoostInfoSeen
    {
      get
      {
        // Presence-only flag; true while its entity exists.
        return this.pieceScoreBoostInfoSeenEntity != null;
      }
      set
      {
        GameStateEntity pieceScoreBoostInfoSeenEntity = this.pieceScoreBoostInfoSeenEntity;
        // Equal states return at once, so no duplicate PieceScoreBoostInfoSeen entity is made.
        if (value == (pieceScoreBoostInfoSeenEntity != null))
          return;
        if (value)
          this.CreateEntity().isPieceScoreBoostInfoSeen = true;
        else
          pieceScoreBoostInfoSeenEntity.Destroy();
      }
    }

    public GameStateEntity pieceScoreBoostNoAdAvailableEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PieceScoreBoostNoAdAvailable).GetSingleEntity();
      }
    }

    public bool isPieceScoreBoostNoAdAvailable
    {
      get
      {
        // True while an entity carrying PieceScoreBoostNoAdAvailable exists.
        return this.pieceScoreBoostNoAdAvailableEntity != null;
      }
      set
      {
        GameStateEntity pieceScoreBoostNoAdAvailableEntity = this.pieceScoreBoostNoAdAvailableEntity;
        if (value == (pieceScoreBoostNoAdAvailableEntity != null))
          return;
        // Setting true creates a dedicated entity; setting false destroys it.
        if (value)
          this.CreateEntity().isPieceScoreBoostNoAdAvailable = true;
        else
          pieceScoreBoostNoAdAvailableEntity.Destroy();
      }
    }

    public GameStateEntity pieceScoreBoostsEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PieceScoreBoosts).GetSingleEntity();
      }
    }

    public PieceScoreBoostsComponent pieceScoreBoosts
    {
      get
      {
        // Throws NullReferenceException when no PieceScoreBoosts entity exists.
        return this.pieceScoreBoostsEntity.pieceScoreBoosts;
      }
    }

    public bool hasPieceScoreBoosts
    {
      get
      {
        return this.pieceScoreBoostsEntity != null;
      }
    }

    /// <summary>
    /// One int value; a second Set while the entity exists throws EntitasException.
    /// </summary>
    public GameStateEntity SetPieceScoreBoosts(int newValue)
    {
      if (this.hasPieceScoreBoosts)
        throw new EntitasException("Could not set PieceScoreBoosts!\n" + this + " already has an entity with PieceScoreBoostsComponent!", "You should check if the context already has a pieceScoreBoostsEntity before setting it or use context.ReplacePieceScoreBoosts().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddPieceScoreBoosts(newValue);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the int; repeated calls keep one PieceScoreBoosts entity.
    /// </summary>
    public void ReplacePieceScoreBoosts(int newValue)
    {
      GameStateEntity target = this.pieceScoreBoostsEntity;
      if (target == null)
        target = this.SetPieceScoreBoosts(newValue);
      else
        target.ReplacePieceScoreBoosts(newValue);
    }

    public void RemovePieceScoreBoosts()
    {
      // Destroys the PieceScoreBoosts entity, which must exist.
      this.pieceScoreBoostsEntity.Destroy();
    }

    public GameStateEntity pieceScoreBoostUnlockedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PieceScoreBoostUnlocked).GetSingleEntity();
      }
    }

    public bool isPieceScoreBoostUnlocked
    {
      get
      {
        // True while an entity carrying PieceScoreBoostUnlocked exists.
        return this.pieceScoreBoostUnlockedEntity != null;
      }
      set
      {
        GameStateEntity pieceScoreBoostUnlockedEntity = this.pieceScoreBoostUnlockedEntity;
        // Assigning the current state is ignored; only real transitions touch entities.
        if (value == (pieceScoreBoostUnlockedEntity != null))
          return;
        if (value)
          this.CreateEntity().isPieceScoreBoostUnlocked = true;
        else
          pieceScoreBoostUnlockedEntity.Destroy();
      }
    }

    public GameStateEntity popsAchievementEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PopsAchievement).GetSingleEntity();
      }
    }

    public PopsAchievementComponent popsAchievement
    {
      get
      {
        // Throws NullReferenceException when no PopsAchievement entity exists.
        return this.popsAchievementEntity.popsAchievement;
      }
    }

    public bool hasPopsAchievement
    {
      get
      {
        return this.popsAchievementEntity != null;
      }
    }

    /// <summary>
    /// Two ints, amount and target amount, given together in that order.
    /// </summary>
    public GameStateEntity SetPopsAchievement(int newAmount, int newTargetAmount)
    {
      if (this.hasPopsAchievement)
        throw new EntitasException("Could not set PopsAchievement!\n" + this + " already has an entity with PopsAchievementComponent!", "You should check if the context already has a popsAchievementEntity before setting it or use context.ReplacePopsAchievement().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddPopsAchievement(newAmount, newTargetAmount);
      return entity;
    }

    /// <summary>
    /// Replaces both ints; updating one means resending the other read from popsAchievement.
    /// </summary>
    public void ReplacePopsAchievement(int newAmount, int newTargetAmount)
    {
      GameStateEntity target = this.popsAchievementEntity;
      if (target == null)
        target = this.SetPopsAchievement(newAmount, newTargetAmount);
      else
        target.ReplacePopsAchievement(newAmount, newTargetAmount);
    }

    public void RemovePopsAchievement()
    {
      // Destroys the PopsAchievement entity, which must exist.
      this.popsAchievementEntity.Destroy();
    }

    public GameStateEntity purchasedBoostsEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.PurchasedBoosts).GetSingleEntity();
      }
    }

    public PurchasedBoostsComponent purchasedBoosts
    {
      get
      {
        // Throws NullReferenceException when no PurchasedBoosts entity exists.
        return this.purchasedBoostsEntity.purchasedBoosts;
      }
    }

    public bool hasPurchasedBoosts
    {
      get
      {
        return this.purchasedBoostsEntity != null;
      }
    }

    /// <summary>
    /// One int value; a second Set while the entity exists throws EntitasException.
    /// </summary>
    public GameStateEntity SetPurchasedBoosts(int newValue)
    {
      if (this.hasPurchasedBoosts)
        throw new EntitasException("Could not set PurchasedBoosts!\n" + this + " already has an entity with PurchasedBoostsComponent!", "You should check if the context already has a purchasedBoostsEntity before setting it or use context.ReplacePurchasedBoosts().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddPurchasedBoosts(newValue);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the int on the single PurchasedBoosts entity.
    /// </summary>
    public void ReplacePurchasedBoosts(int newValue)
    {
      GameStateEntity target = this.purchasedBoostsEntity;
      if (target == null)
        target = this.SetPurchasedBoosts(newValue);
      else
        target.ReplacePurchasedBoosts(newValue);
    }

    public void RemovePurchasedBoosts()
    {
      // Destroys the PurchasedBoosts entity, which must exist.
      this.purchasedBoostsEntity.Destroy();
    }

    public GameStateEntity requestNextTutorialStepEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.RequestNextTutorialStep).GetSingleEntity();
      }
    }

    public bool isRequestNextTutorialStep
    {
      get
      {
        // True while an entity carrying RequestNextTutorialStep exists.
        return this.requestNextTutorialStepEntity != null;
      }
      set
      {
        GameStateEntity requestNextTutorialStepEntity = this.requestNextTutorialStepEntity;
        // Setting true while already set is ignored, so a request raised twice still yields one
        // entity.
        if (value == (requestNextTutorialStepEntity != null))
          return;
        if (value)
          this.CreateEntity().isRequestNextTutorialStep = true;
        else
          requestNextTutorialStepEntity.Destroy();
      }
    }

    public GameStateEntity requestSkipBoostDoublePieceScoreEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.RequestSkipBoostDoublePieceScore).GetSingleEntity();
      }
    }

    public bool isRequestSkipBoostDoublePieceScore
    {
      get
      {
        return this.requestSkipBoostDoublePieceScoreEntity != null;
      }
      set
      {
        GameStateEntity requestSkipBoostDoublePieceScoreEntity = this.requestSkipBoostDoublePieceScoreEntity;
        // Equal states return early; one RequestSkipBoostDoublePieceScore entity at most.
        if (value == (requestSkipBoostDoublePieceScoreEntity != null))
          return;
        if (value)
          this.CreateEntity().isRequestSkipBoostDoublePieceScore = true;
        else
          requestSkipBoostDoublePieceScoreEntity.Destroy();
      }
    }

    public GameStateEntity requestSkipBoostPieceScoreEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.RequestSkipBoostPieceScore).GetSingleEntity();
      }
    }

    public bool isRequestSkipBoostPieceScore
    {
      get
      {
        return this.requestSkipBoostPieceScoreEntity != null;
      }
      set
      {
        GameStateEntity requestSkipBoostPieceScoreEntity = this.requestSkipBoostPieceScoreEntity;
        // Same idempotent toggle: true creates the entity only if absent, false destroys it only
        // if present.
        if (value == (requestSkipBoostPieceScoreEntity != null))
          return;
        if (value)
          this.CreateEntity().isRequestSkipBoostPieceScore = true;
        else
          requestSkipBoostPieceScoreEntity.Destroy();
      }
    }

    public GameStateEntity requestSkipBoostScoreMultiplierEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.RequestSkipBoostScoreMultiplier).GetSingleEntity();
      }
    }

    public bool isRequestSkipBoostScoreMultiplier
    {
      get
      {
        return this.requestSkipBoostScoreMultiplierEntity != null;
      }
      set
      {
        GameStateEntity requestSkipBoostScoreMultiplierEntity = this.requestSkipBoostScoreMultiplierEntity;
        // Assigning the current state leaves the context untouched.
        if (value == (requestSkipBoostScoreMultiplierEntity != null))
          return;
        if (value)
          this.CreateEntity().isRequestSkipBoostScoreMultiplier = true;
        else
          requestSkipBoostScoreMultiplierEntity.Destroy();
      }
    }

    public GameStateEntity requestSkipBoostShuffleEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.RequestSkipBoostShuffle).GetSingleEntity();
      }
    }

    public bool isRequestSkipBoostShuffle
    {
      get
      {
        return this.requestSkipBoostShuffleEntity != null;
      }
      set
      {
        GameStateEntity requestSkipBoostShuffleEntity = this.requestSkipBoostShuffleEntity;
        // Setting false destroys the RequestSkipBoostShuffle entity; a later true creates a new
        // one.
        if (value == (requestSkipBoostShuffleEntity != null))
          return;
        if (value)
          this.CreateEntity().isRequestSkipBoostShuffle = true;
        else
          requestSkipBoostShuffleEntity.Destroy();
      }
    }

    public GameStateEntity resolvingEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.Resolving).GetSingleEntity();
      }
    }

    public bool isResolving
    {
      get
      {
        // True while an entity carrying Resolving exists; the getter reads the group on every
        // call.
        return this.resolvingEntity != null;
      }
      set
      {
        GameStateEntity resolvingEntity = this.resolvingEntity;
        // Equal states return at once, so setting this repeatedly causes no entity churn.
        if (value == (resolvingEntity != null))
          return;
        if (value)
          this.CreateEntity().isResolving = true;
        else
          resolvingEntity.Destroy();
      }
    }

    public GameStateEntity restartAchievementEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.RestartAchievement).GetSingleEntity();
      }
    }

    public bool isRestartAchievement
    {
      get
      {
        return this.restartAchievementEntity != null;
      }
      set
      {
        GameStateEntity restartAchievementEntity = this.restartAchievementEntity;
        // Only a change of state creates or destroys the RestartAchievement entity.
        if (value == (restartAchievementEntity != null))
          return;
        if (value)
          this.CreateEntity().isRestartAchievement = true;
        else
          restartAchievementEntity.Destroy();
      }
    }

    public GameStateEntity resumeGameCountdownEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ResumeGameCountdown).GetSingleEntity();
      }
    }

    public bool isResumeGameCountdown
    {
      get
      {
        return this.resumeGameCountdownEntity != null;
      }
      set
      {
        GameStateEntity resumeGameCountdownEntity = this.resumeGameCountdownEntity;
        // Setting true twice leaves one entity, because the second assignment finds one and
        // returns.
        if (value == (resumeGameCountdownEntity != null))
          return;
        if (value)
          this.CreateEntity().isResumeGameCountdown = true;
        else
          resumeGameCountdownEntity.Destroy();
      }
    }

    public GameStateEntity roundStartedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.RoundStarted).GetSingleEntity();
      }
    }

    public bool isRoundStarted
    {
      get
      {
        return this.roundStartedEntity != null;
      }
      set
      {
        GameStateEntity roundStartedEntity = this.roundStartedEntity;
        // Equal states return early; setting false destroys the RoundStarted entity.
        if (value == (roundStartedEntity != null))
          return;
        if (value)
          this.CreateEntity().isRoundStarted = true;
        else
          roundStartedEntity.Destroy();
      }
    }

    public GameStateEntity roundStartedFrameEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.RoundStartedFrame).GetSingleEntity();
      }
    }

    public bool isRoundStartedFrame
    {
      get
      {
        return this.roundStartedFrameEntity != null;
      }
      set
      {
        GameStateEntity roundStartedFrameEntity = this.roundStartedFrameEntity;
        // Same toggle as RoundStarted but on a separate entity and group, so each flag is set and
        // cleared independently.
        if (value == (roundStartedFrameEntity != null))
          return;
        if (value)
          this.CreateEntity().isRoundStartedFrame = true;
        else
          roundStartedFrameEntity.Destroy();
      }
    }

    public GameStateEntity safeAreaEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.SafeArea).GetSingleEntity();
      }
    }

    public SafeAreaComponent safeArea
    {
      get
      {
        // Throws NullReferenceException when no SafeArea entity exists.
        return this.safeAreaEntity.safeArea;
      }
    }

    public bool hasSafeArea
    {
      get
      {
        return this.safeAreaEntity != null;
      }
    }

    /// <summary>
    /// Takes six values together: four int edges, an int banner size and a BannerPosition, passed
    /// in that order to AddSafeArea; the four edge ints share a type, so their order is not
    /// checked.
    /// </summary>
    public GameStateEntity SetSafeArea(int newTop, int newBottom, int newLeft, int newRight, int newBannerSize, BannerPosition newBannerPosition)
    {
      if (this.hasSafeArea)
        throw new EntitasException("Could not set SafeArea!\n" + this + " already has an entity with SafeAreaComponent!", "You should check if the context already has a safeAreaEntity before setting it or use context.ReplaceSafeArea().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddSafeArea(newTop, newBottom, newLeft, newRight, newBannerSize, newBannerPosition);
      return entity;
    }

    /// <summary>
    /// Replaces all six values at once; changing one means passing the other five back from
    /// safeArea.
    /// </summary>
    public void ReplaceSafeArea(int newTop, int newBottom, int newLeft, int newRight, int newBannerSize, BannerPosition newBannerPosition)
    {
      GameStateEntity target = this.safeAreaEntity;
      if (target == null)
        target = this.SetSafeArea(newTop, newBottom, newLeft, newRight, newBannerSize, newBannerPosition);
      else
        target.ReplaceSafeArea(newTop, newBottom, newLeft, newRight, newBannerSize, newBannerPosition);
    }

    public void RemoveSafeArea()
    {
      // Destroys the SafeArea entity, which must exist.
      this.safeAreaEntity.Destroy();
    }

    public GameStateEntity scoreAchievementEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ScoreAchievement).GetSingleEntity();
      }
    }

    public ScoreAchievementComponent scoreAchievement
    {
      get
      {
        // Throws NullReferenceException when no ScoreAchievement entity exists.
        return this.scoreAchievementEntity.scoreAchievement;
      }
    }

    public bool hasScoreAchievement
    {
      get
      {
        return this.scoreAchievementEntity != null;
      }
    }

    /// <summary>
    /// Two BigInteger values, start score and target score, both without a fixed upper bound.
    /// </summary>
    public GameStateEntity SetScoreAchievement(System.Numerics.BigInteger newStartScore, System.Numerics.BigInteger newTargetScore)
    {
      if (this.hasScoreAchievement)
        throw new EntitasException("Could not set ScoreAchievement!\n" + this + " already has an entity with ScoreAchievementComponent!", "You should check if the context already has a scoreAchievementEntity before setting it or use context.ReplaceScoreAchievement().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddScoreAchievement(newStartScore, newTargetScore);
      return entity;
    }

    /// <summary>
    /// Replaces both BigIntegers together on the single entity, or creates it through
    /// SetScoreAchievement.
    /// </summary>
    public void ReplaceScoreAchievement(System.Numerics.BigInteger newStartScore, System.Numerics.BigInteger newTargetScore)
    {
      GameStateEntity target = this.scoreAchievementEntity;
      if (target == null)
        target = this.SetScoreAchievement(newStartScore, newTargetScore);
      else
        target.ReplaceScoreAchievement(newStartScore, newTargetScore);
    }

    public void RemoveScoreAchievement()
    {
      // Destroys the ScoreAchievement entity, which must exist.
      this.scoreAchievementEntity.Destroy();
    }

    public GameStateEntity scoreEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.Score).GetSingleEntity();
      }
    }

    public ScoreComponent score
    {
      get
      {
        // Throws NullReferenceException when no Score entity exists.
        return this.scoreEntity.score;
      }
    }

    public bool hasScore
    {
      get
      {
        return this.scoreEntity != null;
      }
    }

    /// <summary>
    /// Stores a BigInteger, so the value cannot overflow however large it grows.
    /// </summary>
    public GameStateEntity SetScore(System.Numerics.BigInteger newValue)
    {
      if (this.hasScore)
        throw new EntitasException("Could not set Score!\n" + this + " already has an entity with ScoreComponent!", "You should check if the context already has a scoreEntity before setting it or use context.ReplaceScore().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddScore(newValue);
      return entity;
    }

    /// <summary>
    /// Example: ReplaceScore(100) on an empty context creates the Score entity; ReplaceScore(250)
    /// then updates that same entity, leaving one Score entity.
    /// </summary>
    public void ReplaceScore(System.Numerics.BigInteger newValue)
    {
      GameStateEntity target = this.scoreEntity;
      if (target == null)
        target = this.SetScore(newValue);
      else
        target.ReplaceScore(newValue);
    }

    public void RemoveScore()
    {
      // Destroys the Score entity, which must exist.
      this.scoreEntity.Destroy();
    }

    public GameStateEntity scoreMultiplierBoostInfoSeenEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ScoreMultiplierBoostInfoSeen).GetSingleEntity();
      }
    }

    public bool isScoreMultiplierBoostInfoSeen
    {
      get
      {
        return this.scoreMultiplierBoostInfoSeenEntity != null;
      }
      set
      {
        GameStateEntity scoreMultiplierBoostInfoSeenEntity = this.scoreMultiplierBoostInfoSeenEntity;
        // Equal states return early; at most one ScoreMultiplierBoostInfoSeen entity exists.
        if (value == (scoreMultiplierBoostInfoSeenEntity != null))
          return;
        if (value)
          this.CreateEntity().isScoreMultiplierBoostInfoSeen = true;
        else
          scoreMultiplierBoostInfoSeenEntity.Destroy();
      }
    }

    public GameStateEntity scoreMultiplierBoostNoAdAvailableEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ScoreMultiplierBoostNoAdAvailable).GetSingleEntity();
      }
    }

    public bool isScoreMultiplierBoostNoAdAvailable
    {
      get
      {
        return this.scoreMultiplierBoostNoAdAvailableEntity != null;
      }
      set
      {
        GameStateEntity scoreMultiplierBoostNoAdAvailableEntity = this.scoreMultiplierBoostNoAdAvailableEntity;
        // Setting true creates a dedicated entity; setting false destroys it.
        if (value == (scoreMultiplierBoostNoAdAvailableEntity != null))
          return;
        if (value)
          this.CreateEntity().isScoreMultiplierBoostNoAdAvailable = true;
        else
          scoreMultiplierBoostNoAdAvailableEntity.Destroy();
      }
    }

    public GameStateEntity scoreMultiplierBoostsEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ScoreMultiplierBoosts).GetSingleEntity();
      }
    }

    public ScoreMultiplierBoostsComponent scoreMultiplierBoosts
    {
      get
      {
        // Throws NullReferenceException when no ScoreMultiplierBoosts entity exists.
        return this.scoreMultiplierBoostsEntity.scoreMultiplierBoosts;
      }
    }

    public bool hasScoreMultiplierBoosts
    {
      get
      {
        return this.scoreMultiplierBoostsEntity != null;
      }
    }

    /// <summary>
    /// One int value; a second Set while the entity exists throws EntitasException.
    /// </summary>
    public GameStateEntity SetScoreMultiplierBoosts(int newValue)
    {
      if (this.hasScoreMultiplierBoosts)
        throw new EntitasException("Could not set ScoreMultiplierBoosts!\n" + this + " already has an entity with ScoreMultiplierBoostsComponent!", "You should check if the context already has a scoreMultiplierBoostsEntity before setting it or use context.ReplaceScoreMultiplierBoosts().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddScoreMultiplierBoosts(newValue);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the int; repeated calls keep one ScoreMultiplierBoosts entity.
    /// </summary>
    public void ReplaceScoreMultiplierBoosts(int newValue)
    {
      GameStateEntity target = this.scoreMultiplierBoostsEntity;
      if (target == null)
        target = this.SetScoreMultiplierBoosts(newValue);
      else
        target.ReplaceScoreMultiplierBoosts(newValue);
    }

    public void RemoveScoreMultiplierBoosts()
    {
      // Destroys the ScoreMultiplierBoosts entity, which must exist.
      this.scoreMultiplierBoostsEntity.Destroy();
    }

    public GameStateEntity scoreMultiplierBoostUnlockedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ScoreMultiplierBoostUnlocked).GetSingleEntity();
      }
    }

    public bool isScoreMultiplierBoostUnlocked
    {
      get
      {
        return this.scoreMultiplierBoostUnlockedEntity != null;
      }
      set
      {
        GameStateEntity scoreMultiplierBoostUnlockedEntity = this.scoreMultiplierBoostUnlockedEntity;
        // Assigning the current state is ignored, so this flag never stacks.
        if (value == (scoreMultiplierBoostUnlockedEntity != null))
          return;
        if (value)
          this.CreateEntity().isScoreMultiplierBoostUnlocked = true;
        else
          scoreMultiplierBoostUnlockedEntity.Destroy();
      }
    }

    public GameStateEntity scoreMultiplierEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ScoreMultiplier).GetSingleEntity();
      }
    }

    public ScoreMultiplierComponent scoreMultiplier
    {
      get
      {
        // Throws NullReferenceException when no ScoreMultiplier entity exists.
        return this.scoreMultiplierEntity.scoreMultiplier;
      }
    }

    public bool hasScoreMultiplier
    {
      get
      {
        return this.scoreMultiplierEntity != null;
      }
    }

    /// <summary>
    /// One int value, separate from ScoreMultiplierBoosts; a second Set while the entity exists
    /// throws EntitasException.
    /// </summary>
    public GameStateEntity SetScoreMultiplier(int newValue)
    {
      if (this.hasScoreMultiplier)
        throw new EntitasException("Could not set ScoreMultiplier!\n" + this + " already has an entity with ScoreMultiplierComponent!", "You should check if the context already has a scoreMultiplierEntity before setting it or use context.ReplaceScoreMultiplier().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddScoreMultiplier(newValue);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the int on the single ScoreMultiplier entity.
    /// </summary>
    public void ReplaceScoreMultiplier(int newValue)
    {
      GameStateEntity target = this.scoreMultiplierEntity;
      if (target == null)
        target = this.SetScoreMultiplier(newValue);
      else
        target.ReplaceScoreMultiplier(newValue);
    }

    public void RemoveScoreMultiplier()
    {
      // Destroys the ScoreMultiplier entity, which must exist.
      this.scoreMultiplierEntity.Destroy();
    }

    public GameStateEntity showingAdEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ShowingAd).GetSingleEntity();
      }
    }

    public bool isShowingAd
    {
      get
      {
        // True while an entity carrying ShowingAd exists.
        return this.showingAdEntity != null;
      }
      set
      {
        GameStateEntity showingAdEntity = this.showingAdEntity;
        // Only a change of state creates or destroys the ShowingAd entity.
        if (value == (showingAdEntity != null))
          return;
        if (value)
          this.CreateEntity().isShowingAd = true;
        else
          showingAdEntity.Destroy();
      }
    }

    public GameStateEntity shuffleBoostInfoSeenEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ShuffleBoostInfoSeen).GetSingleEntity();
      }
    }

    public bool isShuffleBoostInfoSeen
    {
      get
      {
        return this.shuffleBoostInfoSeenEntity != null;
      }
      set
      {
        GameStateEntity shuffleBoostInfoSeenEntity = this.shuffleBoostInfoSeenEntity;
        // Equal states return early, keeping at most one ShuffleBoostInfoSeen entity.
        if (value == (shuffleBoostInfoSeenEntity != null))
          return;
        if (value)
          this.CreateEntity().isShuffleBoostInfoSeen = true;
        else
          shuffleBoostInfoSeenEntity.Destroy();
      }
    }

    public GameStateEntity shuffleBoostNoAdAvailableEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ShuffleBoostNoAdAvailable).GetSingleEntity();
      }
    }

    public bool isShuffleBoostNoAdAvailable
    {
      get
      {
        return this.shuffleBoostNoAdAvailableEntity != null;
      }
      set
      {
        GameStateEntity shuffleBoostNoAdAvailableEntity = this.shuffleBoostNoAdAvailableEntity;
        // Setting true creates a dedicated entity; setting false destroys it.
        if (value == (shuffleBoostNoAdAvailableEntity != null))
          return;
        if (value)
          this.CreateEntity().isShuffleBoostNoAdAvailable = true;
        else
          shuffleBoostNoAdAvailableEntity.Destroy();
      }
    }

    public GameStateEntity shuffleBoostUnlockedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ShuffleBoostUnlocked).GetSingleEntity();
      }
    }

    public bool isShuffleBoostUnlocked
    {
      get
      {
        return this.shuffleBoostUnlockedEntity != null;
      }
      set
      {
        GameStateEntity shuffleBoostUnlockedEntity = this.shuffleBoostUnlockedEntity;
        // Assigning the current state is ignored; only real transitions touch the
        // ShuffleBoostUnlocked entity.
        if (value == (shuffleBoostUnlockedEntity != null))
          return;
        if (value)
          this.CreateEntity().isShuffleBoostUnlocked = true;
        else
          shuffleBoostUnlockedEntity.Destroy();
      }
    }

    public GameStateEntity themeAchievementEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.ThemeAchievement).GetSingleEntity();
      }
    }

    public ThemeAchievementComponent themeAchievement
    {
      get
      {
        // Throws NullReferenceException when no ThemeAchievement entity exists.
        return this.themeAchievementEntity.themeAchievement;
      }
    }

    public bool hasThemeAchievement
    {
      get
      {
        return this.themeAchievementEntity != null;
      }
    }

    /// <summary>
    /// Two ints, value and target value, given together in that order.
    /// </summary>
    public GameStateEntity SetThemeAchievement(int newValue, int newTargetValue)
    {
      if (this.hasThemeAchievement)
        throw new EntitasException("Could not set ThemeAchievement!\n" + this + " already has an entity with ThemeAchievementComponent!", "You should check if the context already has a themeAchievementEntity before setting it or use context.ReplaceThemeAchievement().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddThemeAchievement(newValue, newTargetValue);
      return entity;
    }

    /// <summary>
    /// Replaces both ints; updating one means resending the other read from themeAchievement.
    /// </summary>
    public void ReplaceThemeAchievement(int newValue, int newTargetValue)
    {
      GameStateEntity target = this.themeAchievementEntity;
      if (target == null)
        target = this.SetThemeAchievement(newValue, newTargetValue);
      else
        target.ReplaceThemeAchievement(newValue, newTargetValue);
    }

    public void RemoveThemeAchievement()
    {
      // Destroys the ThemeAchievement entity, which must exist.
      this.themeAchievementEntity.Destroy();
    }

    public GameStateEntity tickEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.Tick).GetSingleEntity();
      }
    }

    public TickComponent tick
    {
      get
      {
        // Throws NullReferenceException when no Tick entity exists.
        return this.tickEntity.tick;
      }
    }

    public bool hasTick
    {
      get
      {
        return this.tickEntity != null;
      }
    }

    /// <summary>
    /// One int value; a second Set while the entity exists throws EntitasException, so code that
    /// updates it repeatedly must use ReplaceTick.
    /// </summary>
    public GameStateEntity SetTick(int newValue)
    {
      if (this.hasTick)
        throw new EntitasException("Could not set Tick!\n" + this + " already has an entity with TickComponent!", "You should check if the context already has a tickEntity before setting it or use context.ReplaceTick().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddTick(newValue);
      return entity;
    }

    /// <summary>
    /// Example: ReplaceTick(0) on an empty context creates the Tick entity; each later ReplaceTick
    /// updates that same entity.
    /// </summary>
    public void ReplaceTick(int newValue)
    {
      GameStateEntity target = this.tickEntity;
      if (target == null)
        target = this.SetTick(newValue);
      else
        target.ReplaceTick(newValue);
    }

    public void RemoveTick()
    {
      // Destroys the Tick entity, which must exist.
      this.tickEntity.Destroy();
    }

    public GameStateEntity totalXpEventsEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.TotalXpEvents).GetSingleEntity();
      }
    }

    public TotalXpEventsComponent totalXpEvents
    {
      get
      {
        // Throws NullReferenceException when no TotalXpEvents entity exists.
        return this.totalXpEventsEntity.totalXpEvents;
      }
    }

    public bool hasTotalXpEvents
    {
      get
      {
        return this.totalXpEventsEntity != null;
      }
    }

    /// <summary>
    /// One int value; a second Set while the entity exists throws EntitasException.
    /// </summary>
    public GameStateEntity SetTotalXpEvents(int newValue)
    {
      if (this.hasTotalXpEvents)
        throw new EntitasException("Could not set TotalXpEvents!\n" + this + " already has an entity with TotalXpEventsComponent!", "You should check if the context already has a totalXpEventsEntity before setting it or use context.ReplaceTotalXpEvents().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddTotalXpEvents(newValue);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the int on the single TotalXpEvents entity.
    /// </summary>
    public void ReplaceTotalXpEvents(int newValue)
    {
      GameStateEntity target = this.totalXpEventsEntity;
      if (target == null)
        target = this.SetTotalXpEvents(newValue);
      else
        target.ReplaceTotalXpEvents(newValue);
    }

    public void RemoveTotalXpEvents()
    {
      // Destroys the TotalXpEvents entity, which must exist.
      this.totalXpEventsEntity.Destroy();
    }

    public GameStateEntity tutorialCompleteEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.TutorialComplete).GetSingleEntity();
      }
    }

    public bool isTutorialComplete
    {
      get
      {
        // True while an entity carrying TutorialComplete exists.
        return this.tutorialCompleteEntity != null;
      }
      set
      {
        GameStateEntity tutorialCompleteEntity = this.tutorialCompleteEntity;
        // Equal states return early, so no second TutorialComplete entity appears.
        if (value == (tutorialCompleteEntity != null))
          return;
        if (value)
          this.CreateEntity().isTutorialComplete = true;
        else
          tutorialCompleteEntity.Destroy();
      }
    }

    public GameStateEntity tutorialCompleteTrackedEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.TutorialCompleteTracked).GetSingleEntity();
      }
    }

    public bool isTutorialCompleteTracked
    {
      get
      {
        return this.tutorialCompleteTrackedEntity != null;
      }
      set
      {
        GameStateEntity tutorialCompleteTrackedEntity = this.tutorialCompleteTrackedEntity;
        // Separate flag from TutorialComplete with its own entity, so setting one does not set the
        // other.
        if (value == (tutorialCompleteTrackedEntity != null))
          return;
        if (value)
          this.CreateEntity().isTutorialCompleteTracked = true;
        else
          tutorialCompleteTrackedEntity.Destroy();
      }
    }

    public GameStateEntity waitingForUserInputEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.WaitingForUserInput).GetSingleEntity();
      }
    }

    public bool isWaitingForUserInput
    {
      get
      {
        return this.waitingForUserInputEntity != null;
      }
      set
      {
        GameStateEntity waitingForUserInputEntity = this.waitingForUserInputEntity;
        // Setting true while already set is ignored; setting false destroys the
        // WaitingForUserInput entity.
        if (value == (waitingForUserInputEntity != null))
          return;
        if (value)
          this.CreateEntity().isWaitingForUserInput = true;
        else
          waitingForUserInputEntity.Destroy();
      }
    }

    public GameStateEntity xpLevelEntity
    {
      get
      {
        return this.GetGroup(GameStateMatcher.XpLevel).GetSingleEntity();
      }
    }

    public XpLevelComponent xpLevel
    {
      get
      {
        // Throws NullReferenceException when no XpLevel entity exists.
        return this.xpLevelEntity.xpLevel;
      }
    }

    public bool hasXpLevel
    {
      get
      {
        return this.xpLevelEntity != null;
      }
    }

    /// <summary>
    /// One int value; a second Set while the entity exists throws EntitasException.
    /// </summary>
    public GameStateEntity SetXpLevel(int newValue)
    {
      if (this.hasXpLevel)
        throw new EntitasException("Could not set XpLevel!\n" + this + " already has an entity with XpLevelComponent!", "You should check if the context already has a xpLevelEntity before setting it or use context.ReplaceXpLevel().");
      GameStateEntity entity = this.CreateEntity();
      entity.AddXpLevel(newValue);
      return entity;
    }

    /// <summary>
    /// Create-or-update for the int; repeated calls keep one XpLevel entity.
    /// </summary>
    public void ReplaceXpLevel(int newValue)
    {
      GameStateEntity target = this.xpLevelEntity;
      if (target == null)
        target = this.SetXpLevel(newValue);
      else
        target.ReplaceXpLevel(newValue);
    }

    public void RemoveXpLevel()
    {
      // Destroys the XpLevel entity, which must exist, after which hasXpLevel reads false.
      this.xpLevelEntity.Destroy();
    }
}
