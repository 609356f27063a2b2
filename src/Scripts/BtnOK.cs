using UnityEngine;


/// <summary>
/// OK button functionality.
/// </summary>
public class BtnOK : MonoBehaviour
{
    /// <summary>
    /// Refrence to privacy policy.
    /// </summary>
    public GameObject privacyPolicy;

    /// <summary>
    /// Refrence to home screen.
    /// </summary>
    public GameObject homeScreen;

    void OnClick()
    {
        privacyPolicy.SetActive(false);
        homeScreen.SetActive(true);
    }
}
