using UnityEngine;


/// <summary>
/// Privacy policy button functionality.
/// </summary>
public class BtnPrivacyPolicy : MonoBehaviour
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
        privacyPolicy.SetActive(true);
        homeScreen.SetActive(false);
    }
}
