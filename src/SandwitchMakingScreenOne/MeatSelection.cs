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
			string path = GameConstants.pathMeat;
			GameManager.Instance.MeatPath = path + name;		
			path = GameConstants.pathTopNavMeat;
			GameManager.Instance.MeatTopNavPath = path + name;
			path = GameConstants.pathPrefabMeat + name;
			GameManager.Instance.MeatPrefabPath = path;
			currentPanel.SetActive (false);
			nextPanel.SetActive (true);
		}
	}
}
