/*
 * Sets up the main-menu scripts and the purchase controller, buys each product identifier given as
 * an argument, then prints the coins left.
 */
using System;
using UnityEngine;

Application.loadedLevelName = "Main Menu";
new MainScreen { coinsText = new TextMesh() }.SendMessage("Awake");
new OpenIABTest().SendMessage("Awake");
var controller = new InAppController();
controller.SendMessage("Awake");
controller.SendMessage("Start");
foreach (var productIdentifier in args)
{
    controller.PurchaseProduct(productIdentifier);
}
Console.WriteLine("Coins left: " + Game.noOfCoinsLeft);
