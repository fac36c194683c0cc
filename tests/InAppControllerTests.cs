/*
 * Drives InAppController through the stubbed engine and billing classes. The tests share static
 * state (Game, PlayerPrefs, OpenIAB.paid and the static instances), so each test first sets what
 * it relies on.
 */
using System;
using System.IO;
using System.Threading;
using OnePF;
using UnityEngine;
using Xunit;

public class InAppControllerTests
{
    /// <summary>
    /// Runs Awake and then Start by reflection, in the order Unity uses for a new object.
    /// </summary>
    static InAppController Controller()
    {
        var controller = new InAppController();
        controller.SendMessage("Awake");
        controller.SendMessage("Start");
        return controller;
    }

    [Fact]
    public void DummyPurchaseCreditsCoinPackInGame()
    {
        // With the store flag off and a level other than the main menu, the credit is expected on
        // GUIManager's text.
        Game.isReadyForAppStore = false;
        Application.loadedLevelName = "Level 1";
        var gui = new GUIManager { coinsText = new TextMesh() };
        gui.SendMessage("Awake");
        // Coin pack 2 is expected to add 30000; from 500 coins the target is 30500.
        var coins = Game.noOfCoinsLeft + 30000;
        Controller().PurchaseProduct(InAppController.coinPack2IAPIdentifier);
        // The credit is not expected at once, only after a delay, which is why the test sleeps
        // four seconds.
        Assert.NotEqual(coins, Game.noOfCoinsLeft);
        Thread.Sleep(4000);
        Assert.Equal(coins.ToString(), gui.coinsText.text);
        Assert.Equal(coins, PlayerPrefs.GetInt("No Of Coins Left", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));
    }

    [Fact]
    public void StorePurchaseIsRefusedUnpaidAndUnlocksThemesWhenPaid()
    {
        Game.isReadyForAppStore = true;
        Application.loadedLevelName = "Main Menu";
        var mainScreen = new MainScreen { coinsText = new TextMesh() };
        mainScreen.SendMessage("Awake");
        new OpenIABTest().SendMessage("Awake");
        var controller = Controller();
        var output = new StringWriter();
        // Captures console output so the message printed for an unpaid purchase can be checked.
        Console.SetOut(output);
        controller.PurchaseProduct(InAppController.unlockAllThemeIdentifier);
        Assert.Contains("purchase failed with error", output.ToString());
        Assert.Equal(0, Game.isAllThemeUnlocked);
        // Makes the stubbed plug-in raise the success event; it is reset afterwards so later
        // purchases fail again.
        OpenIAB.paid = true;
        controller.PurchaseProduct(InAppController.unlockAllThemeIdentifier);
        OpenIAB.paid = false;
        Assert.Equal(1, Game.isAllThemeUnlocked);
        Assert.Equal(Game.noOfCoinsLeft.ToString(), mainScreen.coinsText.text);
    }

    [Fact]
    public void StartRestoresHasDoneIap()
    {
        PlayerPrefs.SetInt("Has Done IAP", 1);
        // Cleared so that the assertion can only pass if Start reads the saved value back.
        InAppController.hasDoneIap = 0;
        Controller();
        Assert.Equal(1, InAppController.hasDoneIap);
    }
}
