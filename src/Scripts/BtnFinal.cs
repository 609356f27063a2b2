using UnityEngine;


/// <summary>
/// Final button functionality.
/// This hides the current panel and this button, stops dragging of the add-ons and shows the next panel.
/// </summary>
public class BtnFinal : MonoBehaviour
{
    /// <summary>
    /// Refrence to deactivate panel.
    /// </summary>
    public GameObject deactivate;

    /// <summary>
    /// Refrence to activate panel.
    /// </summary>
    public GameObject activate;


    public GameObject[] addOns;

    void OnClick()
    {
        deactivate.SetActive(false);
        gameObject.SetActive(false);

        foreach (GameObject item in addOns)
        {
            item.GetComponent<UIDragObject>().enabled = false;
        }

        activate.SetActive(true);
    }
}
