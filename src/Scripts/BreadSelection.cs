/*
 * Chooses a bread when its button, named by a numeric index, is clicked, storing bread and sauce
 * paths and moving to the next panel.
 */
using UnityEngine;


/// <summary>
/// Bread selection.
/// </summary>
public class BreadSelection : MonoBehaviour
{
    public GameObject nextPanel;
    public GameObject currentPanel;

    void OnClick()
    {
        int index = int.Parse(name);
        bool selectable = true;

        // All the breads starts from 3rd index
        if (index > 2)
        {
            if (GameIDs.Instance.Breads)
            {
				selectable = true;
			}
            else
            {
                // Locked bread: request the bread pack and leave both panels unchanged.
                selectable = false;
                Store.Instance.RequestPackage("com.delicious.sandwich.maker.breads");
            }
        }

        if (selectable)
        {
            // Name "5" gives pathBreads + "5" and pathPrefabSauce + "5".
            GameManager.Instance.BreadPath = GameConstants.pathBreads + name;
            GameManager.Instance.SaucePrefabPath = GameConstants.pathPrefabSauce + name;

            currentPanel.SetActive(false);
            nextPanel.SetActive(true);
        } 
    }
}
