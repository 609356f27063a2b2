/*
 * Mutes and unmutes all game audio through the global AudioListener volume, switching it between 0
 * and 1 and keeping the musicOn and musicOff icons in step. Start matches the icons to whatever
 * volume is already set, so audio muted earlier shows the right icon.
 */
using UnityEngine;


/// <summary>
/// Background audio management.
/// </summary>
public class BtnMusic : MonoBehaviour
{
    public GameObject musicOn;
    public GameObject musicOff;

    public void Start()
    {
        if (AudioListener.volume == 0f)
        {
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }
        else
        {
            musicOff.SetActive(false);
            musicOn.SetActive(true);
        }
    }

    void OnClick()
    {
        print("Sound on/off");
        if (AudioListener.volume == 0f)
        {
            AudioListener.volume = 1f;
            musicOff.SetActive(false);
            musicOn.SetActive(true);
        }
        else
        {
            AudioListener.volume = 0f;
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }
    }
}
