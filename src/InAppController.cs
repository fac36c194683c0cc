/*
 * Sends in-app purchase requests either to a delayed simulated purchase or to the OpenIABTest
 * store singleton, then applies the bought item to shared Game state. PurchaseProduct sets the
 * in-progress flag, and the success and failure callbacks clear it. On success, coins or the theme
 * unlock are credited, the active screen is refreshed, and the purchase marker and game settings
 * are saved.
 */
using UnityEngine;

public class InAppController : MonoBehaviour
{
    internal static InAppController instance;

    private bool purchaseUnderProcess;
    public static int hasDoneIap ;

    /// <summary>
    /// Starts true so that builds not marked ready for the store simulate purchases, and Awake
    /// switches it off for store builds.
    /// </summary>
    internal bool isTesting = true;
    /// <summary>
    /// Seconds between a simulated request and its success callback.
    /// </summary>
    private float dummyTestingTime = 3;

    public static string coinPack1IAPIdentifier = "com.valvitor.mobile.games.slots777.super.jackpot.coinpack1";
    public static string coinPack2IAPIdentifier = "com.valvitor.mobile.games.slots777.super.jackpot.coinpack2";
    public static string coinPack3IAPIdentifier = "com.valvitor.mobile.games.slots777.super.jackpot.coinpack3";
    public static string coinPack4IAPIdentifier = "com.valvitor.mobile.games.slots777.super.jackpot.coinpack4";
    public static string coinPack5IAPIdentifier = "com.valvitor.mobile.games.slots777.super.jackpot.coinpack5";

    public static string specialPack1 = "com.valvitor.mobile.games.slots777.super.jackpot.specialcoinpack1";

    public static string unlockAllThemeIdentifier = "com.valvitor.mobile.games.slots777.super.jackpot.unlockallthemes";

    /// <summary>
    /// Keeps the product id for the pending simulated purchase, because DummyPurchase is started
    /// through Invoke, which passes no arguments.
    /// </summary>
    private string currentDummyIdentifier = string.Empty;


    void Awake()
    {
        instance = this;
        
        if(Game.isReadyForAppStore)
        {
            isTesting = false;
        }
        else
        {
            print("Purchased Enable");
        }
    }

    void Start()
    {
        // The current static value serves as the default, so on a first run the flag stays 0.
        hasDoneIap = PlayerPrefs.GetInt ("Has Done IAP",hasDoneIap);
    }

    /// <summary>
    /// Each known id has one effect, and an unknown id changes nothing here but is still saved as a
    /// completed purchase below. For example, coinPack3 adds 80000 coins.
    /// </summary>
    internal void OnPurchaseSuccessful(string productIdentifier, string receipt, int quantity)
    {
        if (productIdentifier == unlockAllThemeIdentifier)
        {
            Game.isAllThemeUnlocked = 1;
        }
        else if (productIdentifier == coinPack1IAPIdentifier)
        {
            Game.noOfCoinsLeft += 10000;
        }
        else if (productIdentifier == coinPack2IAPIdentifier)
        {
            Game.noOfCoinsLeft += 30000;
        }
        else if (productIdentifier == coinPack3IAPIdentifier)
        {
            Game.noOfCoinsLeft += 80000;
        }
        else if (productIdentifier == coinPack4IAPIdentifier)
        {
            Game.noOfCoinsLeft += 250000;
        }
        else if (productIdentifier == coinPack5IAPIdentifier)
        {
            Game.noOfCoinsLeft += 550000;
        }



        UpdateGUI();
        hasDoneIap=1;
        PlayerPrefs.SetInt ("Has Done IAP",hasDoneIap);
        Game.SaveGameSettings();
        purchaseUnderProcess = false;

        if (isTesting)
        {
            print("Dummy Purchase : " + currentDummyIdentifier + " Successful");
        }

        if (productIdentifier == unlockAllThemeIdentifier)
        {
            // The scene is reloaded only after saving, so its screens are rebuilt with the themes
            // unlocked.
            Application.LoadLevel(Application.loadedLevel);    
        }
    }

    internal void UpdateGUI()
    {
       // Any scene other than the main menu is expected to have a GUIManager instance.
       if(Application.loadedLevelName ==  "Main Menu") 
        {
            Debug.Log("hackyhack: call lobby");
            MainScreen.instance.UpdateGUI();
        }
        else
        {
            GUIManager.instance.UpdateGUI();
        }
    }

    internal void OnPurchaseFailed(string error)
    {
        Debug.Log("purchase failed with error: " + error);

        purchaseUnderProcess = false;
    }

 

    /// <summary>
    /// This method is called by name through Invoke, so renaming it stops simulated purchases from
    /// completing.
    /// </summary>
    void DummyPurchase()
    {
        OnPurchaseSuccessful(currentDummyIdentifier, string.Empty, 1);   
    }

    public void PurchaseProduct(string productIdentifier)
    {
        Debug.Log("hackyhack: PurchaseProduct function");
        Debug.Log("hackyhack: productid :" + productIdentifier);
        purchaseUnderProcess = true;

        if (isTesting)
        {
            currentDummyIdentifier = productIdentifier;
            Invoke("DummyPurchase", dummyTestingTime);
        }
        else
        {
            OpenIABTest.instance.PurchaseProduct(productIdentifier);
        }
    }

    void RemoveActivityView()
    {
    }
}
