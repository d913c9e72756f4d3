/*
 * Consumable store products that grant boosts. Each activation first runs the no-ads product's
 * activation. It then adds its fixed amount to the purchased boost count on the shared game state:
 * 5, 25 or 100 for the three tiers.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public abstract class AbstractBoostIAPProduct : IIAPProduct
{
    public abstract string id { get; }

    public ProductType type { get { return ProductType.Consumable; } }

    public virtual void Activate()
    {
        // Every boost tier runs this before adding its own boosts.
        new NoAdsIAPProduct().Activate();
    }
}

public class Boost1BoostIapProduct : AbstractBoostIAPProduct
{
    public override string id { get { return productId; } }

    /// <summary>
    /// The app identifier plus a tier suffix, lower-cased as a whole; e.g. identifier Abc.Def gives
    /// abc.def.boost_1.
    /// </summary>
    public static readonly string productId = (Application.identifier + ".boost_1").ToLower();

    public override void Activate()
    {
        base.Activate();

        var gameState = Contexts.sharedInstance.gameState;
        // Any purchase makes purchasedBoosts nonzero, which the boost command systems use to pick
        // the no-ads cooldown.
        gameState.ReplacePurchasedBoosts(gameState.purchasedBoosts.value + 5);
    }

}

public class Boost2BoostIapProduct : AbstractBoostIAPProduct
{
    public override string id { get { return productId; } }

    public static readonly string productId = (Application.identifier + ".boost_2").ToLower();

    public override void Activate()
    {
        base.Activate();

        var gameState = Contexts.sharedInstance.gameState;
        gameState.ReplacePurchasedBoosts(gameState.purchasedBoosts.value + 25);
    }

}

public class Boost3BoostIapProduct : AbstractBoostIAPProduct
{
    public override string id { get { return productId; } }

    public static readonly string productId = (Application.identifier + ".boost_3").ToLower();

    public override void Activate()
    {
        base.Activate();

        var gameState = Contexts.sharedInstance.gameState;
        gameState.ReplacePurchasedBoosts(gameState.purchasedBoosts.value + 100);
    }

}
