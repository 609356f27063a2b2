using UnityEngine;


/// <summary>
/// Cancel button functionality.
/// This will deactivate the store screen and activet the home screen.
/// </summary>
public class BtnCancel : MonoBehaviour
{
    public GameObject homeScreen;
    public GameObject storeScreen;

    void OnClick()
    {
        storeScreen.animation["UpOut"].speed = 1f;
        storeScreen.animation["UpOut"].time = 0.0f;
        storeScreen.animation.Play("UpOut");

        homeScreen.SetActive(true);
        homeScreen.animation["DownIn"].speed = 1f;
        homeScreen.animation["DownIn"].time = 0f;
        homeScreen.animation.Play("DownIn");
        Invoke("DeactivatePanel", 2.1f);
    }

    void DeactivatePanel()
    {
        storeScreen.SetActive(false);
    }
}
