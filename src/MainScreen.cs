/*
 * Main-menu coin display: Awake stores this object as the static instance, and UpdateGUI copies
 * Game's coin count into coinsText, which must be assigned first.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour
{
    internal static MainScreen instance;
    public TextMesh coinsText;

    void Awake()
    {
        instance = this;
    }

    internal void UpdateGUI()
    {
        coinsText.text = Game.noOfCoinsLeft.ToString();
    }
}
