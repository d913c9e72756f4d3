/*
 * Five tests check service rules through a TestGame or on their own. The rules cover the
 * initializer's single report, popup stack pops, the order of purchase activation and reporting,
 * and refreshing reachability. The Async stub keeps its callback so a test can report zero times,
 * once or repeatedly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// The services' rules their callers rely on.
/// </summary>
public class ServiceTests {

    sealed class Async : IAsyncService {
        public Action<IAsyncService> report;
        public void Initialize(Action<IAsyncService> onInitialized) { report = onInitialized; }
    }

    [Fact]
    public void TheInitializerReportsOnceWhenEveryAsyncServiceHasAndAtOnceWhenThereAreNone() {
        var reports = 0;
        // With no services added, the initializer reports at once, during the call.
        new ServiceInitializer().Initialize(service => reports++);
        Assert.Equal(1, reports);

        var services = new ServiceInitializer();
        var a = services.Add(new Async());
        var b = services.Add(new Async());
        // Add returns its argument, and a value that is not an async service is not waited on.
        Assert.Equal("plain", services.Add("plain"));
        services.Initialize(service => { Assert.Same(services, service); reports++; });
        a.report(a);
        // A second report from the same service does not count again.
        a.report(a);
        Assert.Equal(1, reports);
        b.report(b);
        b.report(b);
        // The total is 2: one report from the empty initializer and one from this one.
        Assert.Equal(2, reports);
    }

    [Fact]
    public void PopHidesTheTopPopupAndStillCallsBackWhenNoneIsOpen() {
        var game = new TestGame(TestGame.TutorialDone);
        var menu = game.scene.Get<MainMenuPopup>().gameObject;
        var info = game.scene.Get<InfoPopup>().gameObject;
        var popups = AppServices.popupService;
        Assert.True(menu.activeSelf);

        // Pushing "Info" shows InfoPopup while the main menu stays active beneath it.
        popups.Push("Info");
        game.Frames(1f);
        Assert.True(info.activeSelf && menu.activeSelf);
        var hidden = 0;
        popups.Pop(() => hidden++);
        game.Frames(1f);
        Assert.Equal(1, hidden);
        Assert.False(info.activeSelf);
        Assert.True(menu.activeSelf);
        popups.Pop(() => hidden++);
        game.Frames(1f);
        Assert.Equal(2, hidden);
        Assert.False(menu.activeSelf);

        // Popping with no popup open still calls back, with no frame needed.
        popups.Pop(() => hidden++);
        Assert.Equal(3, hidden);
    }

    [Fact]
    public void APaidPurchaseActivatesTheProductBeforeReportingIt() {
        var game = new TestGame(TestGame.TutorialDone);
        var boosts = game.contexts.gameState.purchasedBoosts.value;
        var reports = new List<(string, bool, int)>();
        // The handler records the boost change at report time, so a value of 5 proves the product
        // was activated before the report.
        AppServices.iapService.OnPurchase += (product, success) =>
            reports.Add((product.id, success, game.contexts.gameState.purchasedBoosts.value - boosts));

        // Without this call, the next test shows the purchase failing.
        StandInStore.AllowNextPurchase();
        AppServices.iapService.BuyProduct(Boost1BoostIapProduct.productId);
        // isAsyncLoading stays set while the purchase is pending and is cleared once it is
        // reported.
        Assert.True(game.contexts.app.isAsyncLoading);
        game.Frames(0.5f);
        Assert.Equal(new[] { (Boost1BoostIapProduct.productId, true, 5) }, reports);
        Assert.False(game.contexts.app.isAsyncLoading);
    }

    [Fact]
    public void AnUnpaidPurchaseReportsFailureAndActivatesNothing() {
        var game = new TestGame(TestGame.TutorialDone);
        var reports = new List<(IIAPProduct, bool)>();
        AppServices.iapService.OnPurchase += (product, success) => reports.Add((product, success));

        AppServices.iapService.BuyProduct(NoAdsIAPProduct.productId);
        game.Frames(0.5f);
        Assert.Equal(NoAdsIAPProduct.productId, Assert.Single(reports).Item1.id);
        Assert.False(reports[0].Item2);
        Assert.False(AppServices.userDataService.noAds);
        Assert.False(game.contexts.app.isAsyncLoading);
    }

    [Fact]
    public void ReachabilityReachesTheAppContextAtStartAndOnReturnFromTheBackground() {
        // The variable is saved so the finally block can restore it for other tests.
        var before = Environment.GetEnvironmentVariable("REACHABILITY");
        try {
            Environment.SetEnvironmentVariable("REACHABILITY", "offline");
            var game = new TestGame(TestGame.TutorialDone);
            Assert.Equal(Reachability.Offline, game.contexts.app.reachability.value);

            Environment.SetEnvironmentVariable("REACHABILITY", "online");
            game.scene.Command("background", Console.Out);
            // Changing the variable alone does not update reachability; the value is read again on
            // foreground.
            Assert.Equal(Reachability.Offline, game.contexts.app.reachability.value);
            game.scene.Command("foreground", Console.Out);
            Assert.Equal(Reachability.Online, game.contexts.app.reachability.value);
        } finally {
            Environment.SetEnvironmentVariable("REACHABILITY", before);
        }
    }
}
