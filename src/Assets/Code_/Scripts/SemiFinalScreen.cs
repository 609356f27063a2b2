/*
 * Shows the built sandwich with a chosen background, drink and side before the final screen. Start
 * spawns a scaled copy of the sandwich prefab under this object. Popup buttons open one of three
 * choice panels over a shared popup backdrop. Choosing a background, drink or nugget loads a
 * texture from Resources, closes the backdrop and reveals the Next button, which swaps the base
 * view for the final screen. Start must run before any popup call, because it seeds
 * currentActivePP.
 */
using UnityEngine;

public class SemiFinalScreen : MonoBehaviour {

    //popups
    private GameObject currentActivePP;
    //UI
    public GameObject baseTexture;
    public GameObject popupTexture;
    public GameObject ppBGS;
    public GameObject ppNuggets;
    public GameObject ppDrinks;
    public GameObject drinkObject;
    public GameObject pineApple;
    public GameObject plateTop;
    public GameObject btnNext;
    public UIWidget backGround;
    public GameObject finalScreen;
    /// <summary>
    /// Latches true on the first choice so the Next button is activated only once; only Start
    /// resets it to false.
    /// </summary>
    bool btnNextActivated;
    //SandWitch
    public GameObject sandwitch;
    private Vector3 sandwitchPosition = new Vector3(0,-50,0);

    private static SemiFinalScreen instance;
    public static SemiFinalScreen Instance
    {
        get
        {
            return instance;
        }
        set
        {
            instance = value;
        }
    }

	// Use this for initialization
	void Start () {
        btnNextActivated = false;
        // Seeding with ppBGS gives the Show methods a popup to hide even before any popup has been
        // opened.
        currentActivePP = ppBGS;
        InitializeUI();
        sandwitchPosition = new Vector3(0, -50, 0);
        // Instance is assigned only here, so it stays null until this Start has run.
        instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void InitializeUI()
    {
        GameObject body = (GameObject)GameObject.Instantiate(sandwitch);
        // The parent is set first so the scale and position below are local to this screen; depth
        // 15 orders the copy's panel among the other NGUI panels.
        body.transform.parent = transform;
        body.GetComponent<UIPanel>().depth = 15;
        body.transform.localScale = Vector3.one * 0.8f;
        body.transform.localPosition = Vector3.zero;
        body.transform.localPosition = sandwitchPosition;
    }

    public void NextButtonClicked()
    {
        baseTexture.SetActive(false);
        btnNext.SetActive(false);
        finalScreen.SetActive(true);
    }

    void ActivateNextButton()
    {
        if (!btnNextActivated)
        {
            btnNext.SetActive(true);
            btnNextActivated = true;
        }
    }

    public void ChangeBGTexture(string path)
    {
        ActivateNextButton();
        popupTexture.SetActive(false);
        // The name is appended to the backgrounds folder path; Resources.Load gives null for a
        // missing asset, which leaves the UITexture without a texture.
        Texture2D texture = Resources.Load(GameConstants.pathBackGrounds + path) as Texture2D;
        backGround.GetComponent<UITexture>().mainTexture = texture;
        backGround.GetComponent<UITexture>().depth = 0;
        backGround.GetComponent<UITexture>().MakePixelPerfect();
    }

    public void ChangeDrink(bool isPineApple, string path)
    {
        ActivateNextButton();
        popupTexture.SetActive(false);
        if (isPineApple)
        {
            drinkObject.SetActive(false);
            pineApple.SetActive(true);
        }
        else
        {
            pineApple.SetActive(false);
            drinkObject.SetActive(true);
            Texture2D texture = Resources.Load(GameConstants.pathDrinks + path) as Texture2D;
            drinkObject.GetComponent<UITexture>().mainTexture = texture;
            drinkObject.GetComponent<UITexture>().MakePixelPerfect();
        }
    }

    public void ChangeNugget(string path)
    {
        ActivateNextButton();
        popupTexture.SetActive(false);
        Texture2D texture = Resources.Load(GameConstants.pathNuggets + path) as Texture2D;
        plateTop.GetComponent<UITexture>().mainTexture = texture;
        plateTop.GetComponent<UITexture>().MakePixelPerfect();
    }

    public void CancelBtnClicked()
    {
        popupTexture.SetActive(false);
        // currentActivePP keeps pointing at the hidden popup; the next Show call deactivates it
        // again, which has no further effect.
        currentActivePP.SetActive(false);
    }

    public void ShowDrinkPopUp()
    {
        currentActivePP.SetActive(false);
        popupTexture.SetActive(true);
        ppDrinks.SetActive(true);
        currentActivePP = ppDrinks;
    }

    public void ShowBGSPopUp()
    {
        currentActivePP.SetActive(false);
        popupTexture.SetActive(true);
        ppBGS.SetActive(true);
        currentActivePP = ppBGS;
    }

    public void ShowNuggetsPopUp()
    {
        currentActivePP.SetActive(false);
        popupTexture.SetActive(true);
        ppNuggets.SetActive(true);
        currentActivePP = ppNuggets;
    }
}
