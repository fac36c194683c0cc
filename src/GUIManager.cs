/*
 * Writes Game's coin count into a text mesh when UpdateGUI is called; Awake makes this object the
 * static instance.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    internal static GUIManager instance;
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
