using System;
using System.Net.Mail;
using UnityEngine;


/// <summary>
/// Feedback button functionality, opens the store page of the game.
/// </summary>
public class BtnFeedBack : MonoBehaviour
{
    public String URL;

    void OnClick()
    {
        Application.OpenURL("market://details?id=com.peltenix.delicious.sandwich.maker");
    }
}
