/*
 * Handles a click on a meat choice. The name is parsed as the meat number, and numbers above 2
 * need the meat unlock or else request the store package. An allowed pick stores three meat paths
 * in GameManager and swaps panels.
 */
using UnityEngine;

public class MeatSelection : MonoBehaviour {
	public GameObject nextPanel;
	public GameObject currentPanel;

	void OnClick () {
		int num = int.Parse (name);
		bool canCollect = true;
		if (num > 2) {
			if (GameIDs.Instance.Meat) {
				canCollect = true;
			} else {
				canCollect = false;
				Store.Instance.RequestPackage("com.delicious.sandwich.maker.meats");
			}
		}
		if (canCollect) {
			GameManager.Instance.MeatPath = GameConstants.pathMeat + name;
			GameManager.Instance.MeatTopNavPath = GameConstants.pathTopNavMeat + name;
			GameManager.Instance.MeatPrefabPath = GameConstants.pathPrefabMeat + name;
			currentPanel.SetActive (false);
			nextPanel.SetActive (true);
		}
	}
}
