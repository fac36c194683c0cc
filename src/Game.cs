/*
 * Holds game state in static fields that every script shares; SaveGameSettings copies the coin
 * count and the theme-unlock value (0 or 1 in the tests) into PlayerPrefs.
 */
using UnityEngine;

public class Game
{
    public static bool isReadyForAppStore = true;
    public static int noOfCoinsLeft;
    public static int isAllThemeUnlocked;

    public static void SaveGameSettings()
    {
        PlayerPrefs.SetInt("No Of Coins Left", noOfCoinsLeft);
        PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);
    }
}
