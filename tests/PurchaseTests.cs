/*
 * Checks how Purchaser gates paid content. GatedScene builds a Purchaser wired to two texts and a
 * hidden, transparent purchase canvas, plus the menu and story button scripts whose paid buttons
 * it guards. Menu builds this inside a Host.Build and returns before any step, so the store has
 * not yet initialized; the first Host.Step lets it initialize against StoreStandIn. Purchases
 * succeed only after StoreStandIn.approvesPurchases is set.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class PurchaseTests
{
    /// <summary>The menu with its Purchaser and the hidden purchase canvas, awake but not started.</summary>
    static (SettingsControl, ButtonScript, GameObject) Menu()
    {
        Stage.Boot();
        (SettingsControl, ButtonScript, GameObject) menu = default;
        Host.Build(() => menu = GatedScene());
        return menu;
    }

    /// <summary>A scene's Purchaser with its texts and hidden purchase canvas, and the gated buttons.</summary>
    static (SettingsControl, ButtonScript, GameObject) GatedScene()
    {
        GameObject canvas = Stage.Make("IAPCanvas");
        canvas.AddComponent<CanvasGroup>().alpha = 0;
        canvas.SetActive(false);
        Stage.Make("Purchaser").Add<Purchaser>(new
        {
            iapText = Stage.Make("IAPText").AddComponent<Text>(),
            iapStatText = Stage.Make("IAPStatText").AddComponent<Text>(),
            iapCanvas = canvas,
        });
        return (Stage.Make("Menu").AddComponent<SettingsControl>(), Stage.Make("Buttons").AddComponent<ButtonScript>(), canvas);
    }

    [Fact]
    public void TheGateStaysShutUntilTheFullVersionIsBought()
    {
        var (menu, pages, canvas) = Menu();
        Host.Step();
        // GoGame, GoRhymes and GoScene11 each leave the scene unchanged and show the canvas at
        // full alpha instead. The canvas is hidden again before each press, so each press must
        // show it anew.
        foreach (System.Action paid in new System.Action[] { menu.GoGame, menu.GoRhymes, pages.GoScene11 })
        {
            canvas.SetActive(false);
            paid();
            Host.Step();
            Assert.Equal("", Stage.Scene);
            Assert.True(canvas.activeSelf);
            Assert.Equal(1f, canvas.GetComponent<CanvasGroup>().alpha);
        }

        Purchaser.instance.BuyProductFull();
        Assert.Equal("\nTry again!", Purchaser.instance.iapText.text);
        menu.GoGame();
        Host.Step();
        Assert.Equal("", Stage.Scene);
    }

    [Fact]
    public void BuyingInALaterSceneOpensThatScenesGate()
    {
        Menu();
        Host.Step();
        Assert.Equal("\nOnInitialized: PASS", Purchaser.instance.iapText.text);
        SettingsControl settings = null;
        // The later scene builds its own Purchaser and texts. Its status text reads false until
        // the purchase and true after it, and that scene's GoGame then loads GameSceneIns.
        Stage.scenes["SceneSet"] = () => settings = GatedScene().Item1;
        Stage.Load("SceneSet");
        Host.Step();
        Assert.Equal("false", Purchaser.instance.iapStatText.text);

        StoreStandIn.approvesPurchases = true;
        Purchaser.instance.BuyProductFull();

        Assert.Equal("\nSuccessful! Thank you!", Purchaser.instance.iapText.text);
        Assert.Equal("true", Purchaser.instance.iapStatText.text);
        settings.GoGame();
        Host.Step();
        Assert.Equal("GameSceneIns", Stage.Scene);
    }

    [Fact]
    public void ALaterScenesPurchaserSeesAnEarlierPurchase()
    {
        var (menu, pages, canvas) = Menu();
        Host.Step();
        StoreStandIn.approvesPurchases = true;
        Purchaser.instance.BuyProductFull();
        Stage.scenes["SceneMenu"] = () => GatedScene();

        Stage.Load("SceneMenu");
        Host.Step();

        Assert.Equal("true", Purchaser.instance.iapStatText.text);
    }

    [Fact]
    public void BuyingBeforeTheStoreIsReadyFails()
    {
        Menu();
        // No step has run since the build, so the store has not reported initialization and the
        // purchase is refused.
        Purchaser.instance.BuyProductFull();
        Assert.Equal("\nBuyProductID FAIL. Not initialized.", Purchaser.instance.iapText.text);
    }
}
