/*
 * Handles BoostScoreMultiplier commands. All commands collected in one run are applied together,
 * using their count. With no ads the boost applies at once. Otherwise a rewarded video runs, and
 * the boost applies only if the reward is received. Either of the video's other two callbacks sets
 * the no-ad-available flag that the button shows. Applying a boost blocks it at once and starts
 * its cooldown, and the boost counters rise half a second later.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public sealed class BoostScoreMultiplierCommandSystem : ReactiveSystem<CommandEntity> {

    static ConfigService configService { get { return AppServices.configService; } }
    static AdService adService { get { return AppServices.adService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }

    readonly Contexts _contexts;

    public BoostScoreMultiplierCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override void Execute(List<CommandEntity> entities) {
        // Example: two commands collected together add 2 to both counters.
        var count = entities.Count;

        if(userDataService.noAds) {
            boostScoreMultiplier(count);
        } else {
            adService.ShowRewardedVideo("BoostScoreMultiplier",
                                        receivedReward => {
                                            if(receivedReward) {
                                                boostScoreMultiplier(count);
                                            }
                                        },
                                        () => {
                                            _contexts.gameState.isScoreMultiplierBoostNoAdAvailable = true;
                                        },
                                        () => {
                                            _contexts.gameState.isScoreMultiplierBoostNoAdAvailable = true;
                                        }
            );
        }

        // Every collected command is marked processed, matching the full count above.
        foreach(var entity in entities) {
            entity.isProcessed = true;
        }
    }

    void boostScoreMultiplier(int count) {
        // The counter change waits 0.5 seconds, while the block is set right away.
        DOTween.Sequence().AppendInterval(0.5f).AppendCallback(() => { applyBoost(count); }).Play();
        blockBoost();
    }

    void applyBoost(int count) {
        _contexts.gameState.ReplaceScoreMultiplierBoosts(_contexts.gameState.scoreMultiplierBoosts.value + count);
        _contexts.gameState.ReplaceActivatedBoosts(_contexts.gameState.activatedBoosts.value + count);
        _contexts.game.isScoreMultiplierBoosted = true;
    }

    void blockBoost() {
        // With zero purchased boosts the regular cooldown is used; any other count uses the no-ads
        // cooldown.
        var cooldown = _contexts.gameState.purchasedBoosts.value == 0
                           ? configService.gameConfig.scoreMultiplierBoostCooldown
                           : configService.gameConfig.scoreMultiplierBoostNoAdsCooldown;
        // Setting the flag creates the unique entity that blockScoreMultiplierBoostEntity returns
        // on the next line.
        _contexts.gameState.isBlockScoreMultiplierBoost = true;
        // Start and current value are equal, so the button's cooldown progress starts at 1 and
        // counts down.
        _contexts.gameState.blockScoreMultiplierBoostEntity.AddCooldown(cooldown, cooldown, true);
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.BoostScoreMultiplier);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isBoostScoreMultiplier;
    }
}
