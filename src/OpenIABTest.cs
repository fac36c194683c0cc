/*
 * Connects the billing plug-in to the purchase controller: Awake subscribes to the plug-in's
 * purchase events, and PurchaseProduct starts a store purchase.
 */
using OnePF;
using UnityEngine;

public class OpenIABTest : MonoBehaviour
{
    internal static OpenIABTest instance;

    void Awake()
    {
        instance = this;
        // InAppController.instance is looked up only when an event fires, so the controller's
        // Awake may run after this one.
        OpenIABEventManager.purchaseSucceededEvent += (sku, receipt) => InAppController.instance.OnPurchaseSuccessful(sku, receipt, 1);
        OpenIABEventManager.purchaseFailedEvent += error => InAppController.instance.OnPurchaseFailed(error);
    }

    public void PurchaseProduct(string productIdentifier)
    {
        OpenIAB.purchaseProduct(productIdentifier);
    }
}
