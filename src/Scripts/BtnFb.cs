/*
 * Posts a screenshot of the current screen to the player's Facebook photos when the button is
 * clicked. Start begins SDK initialization. If the player is not logged in, a click starts a login
 * that asks for email and publish permissions, and the login callback shares once login succeeds.
 * If the player is already logged in and init has finished, the click shares right away.
 */
using System.Collections;
using UnityEngine;
using Facebook;


/// <summary>
/// Facebook sharing.
/// </summary>
public class BtnFb : MonoBehaviour
{
    bool initComplete;

    void Start()
    {
        initComplete = false;
        FB.Init(OnInitComplete);
    }

    private void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
        initComplete = true;
    }

    IEnumerator TakeScreenshotAndShare()
    {
        // Reading the screen buffer has to wait until the frame has finished rendering, or
        // ReadPixels would capture an incomplete image.
        yield return new WaitForEndOfFrame();
        int width = Screen.width;
        int height = Screen.height;
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        byte[] screenshot = tex.EncodeToPNG();
        var wwwForm = new WWWForm();
        wwwForm.AddBinaryData("image", screenshot, "MyCreation.png");
        FB.API("me/photos", HttpMethod.POST, CallbackPicture, wwwForm);

    }

    void LoginCallback(FBResult result)
    {
        if (result.Error != null)
            Debug.Log("Error Response:\n" + result.Error);
        else if (!FB.IsLoggedIn)
        {
            Debug.Log("Login cancelled by Player");
        }
        else
        {
            StartCoroutine(TakeScreenshotAndShare());
        }
    }

    void CallbackPicture(FBResult res)
    {
        if (res != null)
            Debug.Log("Picture Posted");
    }

    void OnClick()
    {
        if (!FB.IsLoggedIn)
        {
            FB.Login("email,publish_actions", LoginCallback);
        }
        else if (initComplete)
        {
            StartCoroutine(TakeScreenshotAndShare());
        }
    }
}
