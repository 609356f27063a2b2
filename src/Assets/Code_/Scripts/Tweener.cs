using UnityEngine;

public class Tweener : MonoBehaviour {
    public GameObject hand;
	// Use this for initialization
	void Start () {
        Invoke("HideTweener", 5);
	}

    void HideTweener()
    {
        hand.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
