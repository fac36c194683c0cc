// Plain stand-in for the OpenIAB billing plug-in: no store is reached; only a test sets a purchase paid.
using System;

namespace OnePF;

public static class OpenIABEventManager
{
    public static Action<string, string> purchaseSucceededEvent;
    public static Action<string> purchaseFailedEvent;
}

public static class OpenIAB
{
    public static bool paid;

    public static void purchaseProduct(string sku)
    {
        if (paid)
        {
            OpenIABEventManager.purchaseSucceededEvent(sku, Guid.NewGuid().ToString());
        }
        else
        {
            OpenIABEventManager.purchaseFailedEvent("purchase of " + sku + " was not paid");
        }
    }
}
