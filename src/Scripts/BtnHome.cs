using UnityEngine;


/// <summary>
/// Home screen button functionality which sends the application to startup screen
/// </summary>
public class BtnHome : MonoBehaviour
{
    void OnClick()
    {
        Application.LoadLevel(0);
    }
}
