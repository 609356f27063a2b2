// The game's scene (level 0), as Unity's editor holds it: every screen, wired as the scripts expect.
// The README lists its paths. Art is missing here: the scripts' Resources.Load gives blank placeholders.
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// While Build runs inside a level load, Engine holds back Awake and OnEnable, so setting a
	/// parent or activity here wakes nothing; the scripts awaken once Build returns and the load
	/// syncs every root.
	/// </summary>
	static GameObject Make(string name, GameObject parent, bool active = true, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>An NGUI button: texture, collider, and its onClick wiring.</summary>
	static GameObject Button(string name, GameObject parent, params EventDelegate.Callback[] onClick)
	{
		// Host's click sends OnClick to every script on the object, so it reaches both these
		// callbacks and any OnClick of a script the caller adds afterwards. UIButton runs the
		// callbacks in the order given, and only while the collider is enabled.
		GameObject go = Make(name, parent);
		go.AddComponent<UITexture>();
		go.AddComponent<BoxCollider>();
		UIButton button = go.AddComponent<UIButton>();
		foreach (EventDelegate.Callback callback in onClick)
			EventDelegate.Add(button.onClick, callback);
		return go;
	}

	static GameObject Handler(string name, GameObject parent, string tag, params EventDelegate.Callback[] onClick)
	{
		// Button's object comes out "Untagged", so the tag given here replaces it.
		GameObject go = Button(name, parent, onClick);
		go.tag = tag;
		go.AddComponent<ButtonHandler>();
		return go;
	}

	static void Link(GameObject button, GameObject from, GameObject to, params GameObject[] addOns)
	{
		// With no add-ons given, addOns is an empty array, not null.
		BtnFinal final = button.AddComponent<BtnFinal>();
		final.deactivate = from;
		final.activate = to;
		final.addOns = addOns;
	}

	static GameObject[] Lock(string path)
	{
		// The target must already be built: Find sees inactive objects too, but for a missing path
		// it gives null, and the lock would then be made as a new root instead.
		return new[] { Make("lock", Engine.Find(path)) };
	}

	public static void Build()
	{
		GameObject managers = Make("Managers", null);
		managers.AddComponent<GameManager>();
		GA ga = managers.AddComponent<GA>();
		ga.bundleID = "com.delicious.sandwich.maker";
		ga.appName = "Fresh Sandwich Factory";
		managers.AddComponent<Store>();
		StoreListner listener = managers.AddComponent<StoreListner>();
		ApplovinAd applovin = managers.AddComponent<ApplovinAd>();
		FullScreenAd fullScreenAd = managers.AddComponent<FullScreenAd>();
		MoreGames moreGames = managers.AddComponent<MoreGames>();
		managers.AddComponent<AdMobPlugin>();
		managers.AddComponent<AdMobBannerAd>();
		DialogAd dialogAd = Make("Fresh Sandwich Maker", null).AddComponent<DialogAd>();

		// Of the screens only Home starts active; the others stay inactive, so their scripts don't
		// awaken until a script shows them. Ingredient, an active root with a texture, is the
		// object each drag item gets as desiredPrefab.
		GameObject home = Make("Home", null);
		home.AddComponent<Animation>();
		GameObject privacy = Make("PrivacyPolicy", null, false);
		GameObject store = Make("Store", null, false);
		store.AddComponent<Animation>();
		GameObject bread = Make("Bread", null, false);
		GameObject meat = Make("Meat", null, false);
		GameObject fry = Make("Fry", null, false);
		GameObject play = Make("Play", null, false);
		GameObject semiFinal = Make("SemiFinal", null, false);
		GameObject ingredient = Make("Ingredient", null);
		ingredient.AddComponent<UITexture>();

		// Home
		Link(Button("btnPlay", home, ga.GAEventHome), home, bread);
		BtnStore btnStore = Button("btnStore", home).AddComponent<BtnStore>();
		btnStore.homeScreen = home;
		btnStore.storeScreen = store;
		BtnPrivacyPolicy btnPrivacyPolicy = Button("btnPrivacyPolicy", home).AddComponent<BtnPrivacyPolicy>();
		btnPrivacyPolicy.privacyPolicy = privacy;
		btnPrivacyPolicy.homeScreen = home;
		BtnMusic btnMusic = Button("btnMusic", home).AddComponent<BtnMusic>();
		btnMusic.musicOn = Make("musicOn", btnMusic.gameObject);
		btnMusic.musicOff = Make("musicOff", btnMusic.gameObject);
		Button("btnFeedBack", home, ga.GAEventRate).AddComponent<BtnFeedBack>();
		Button("btnMoreGames", home, moreGames.ShowMoreGames);
		// Build gives the list no items, and Host's pick takes only an item already in items.
		GameObject language = Make("Language", home);
		language.AddComponent<UIPopupList>();
		language.AddComponent<LanguageSelection>();
		// This button lies under the inactive privacy screen, so it can't be clicked until that
		// screen is shown.
		BtnOK btnOK = Button("btnOK", privacy).AddComponent<BtnOK>();
		btnOK.privacyPolicy = privacy;
		btnOK.homeScreen = home;

		// Store
		BuyItems buy = store.AddComponent<BuyItems>();
		StoreHandler handler = store.AddComponent<StoreHandler>();
		// One store button: its only callback is the purchase, its texture goes out to a
		// StoreHandler field and its UIButton is returned for a StoreListner field, so both
		// scripts hold the same button; btnAll, for example, ends in handler.btnAll and
		// listener.allBtn.
		UIButton Buy(string name, EventDelegate.Callback purchase, out UITexture texture)
		{
			GameObject button = Button(name, store, purchase);
			texture = button.GetComponent<UITexture>();
			return button.GetComponent<UIButton>();
		}
		listener.allBtn = Buy("btnAll", buy.PurchaseAll, out handler.btnAll);
		listener.adsfreesBtn = Buy("btnAdsFree", buy.PurchaseAdsFree, out handler.btnAdsFree);
		listener.btnBread = Buy("btnBread", buy.PurchaseBreadItems, out handler.btnBread);
		listener.btnToppings = Buy("btnToppings", buy.PurchaseToppingItems, out handler.btnToppings);
		listener.btnSalad = Buy("btnSalad", buy.PurchaseSaladItems, out handler.btnSalad);
		listener.btnSauce = Buy("btnSauce", buy.PurchaseSauceItems, out handler.btnSauce);
		listener.btnCheese = Buy("btnCheese", buy.PurchaseCheeseItems, out handler.btnCheese);
		listener.btnCucumber = Buy("btnCucumber", buy.PurchaseCucumberItems, out handler.btnCucumber);
		listener.btnOnion = Buy("btnOnion", buy.PurchaseOnionItems, out handler.btnOnions);
		listener.btnDrink = Buy("btnDrink", buy.PurchaseDrinkItems, out handler.btnDrinks);
		listener.btnMeat = Buy("btnMeat", buy.PurchaseMeatItems, out handler.btnMeat);
		listener.btnTomato = Buy("btnTomato", buy.PurchaseTomatoItems, out handler.btnTomato);
		listener.btnAddon = Buy("btnAddon", buy.PurchaseAddons, out handler.btnAddon);
		Button("btnRestore", store, buy.RestorePurchases);
		BtnCancel btnCancel = Button("btnCancel", store).AddComponent<BtnCancel>();
		btnCancel.homeScreen = home;
		btnCancel.storeScreen = store;

		// Bread, then meat
		for (int i = 1; i <= 3; i++)
		{
			BreadSelection breadSelection = Button(i.ToString(), bread).AddComponent<BreadSelection>();
			breadSelection.currentPanel = bread;
			breadSelection.nextPanel = meat;
			MeatSelection meatSelection = Button(i.ToString(), meat).AddComponent<MeatSelection>();
			meatSelection.currentPanel = meat;
			meatSelection.nextPanel = fry;
		}
		// Only the third option of each screen carries a lock.
		listener.breadLocks = Lock("Bread/3");
		listener.meatLocks = Lock("Meat/3");

		// Frying: only the pan can be clicked at first
		FryScreenLoader loader = fry.AddComponent<FryScreenLoader>();
		loader.btnPan = Button("btnPan", fry, loader.BtnPanClicked);
		loader.btnPan.AddComponent<AudioSource>();
		loader.panTop = Make("panTop", fry, false);
		loader.panBottom = Make("panBottom", fry, false);
		loader.btnOil = Button("btnOil", fry, loader.BtnOilClicked);
		loader.oilTexture = Make("oil", fry, false);
		loader.btnItem = Button("btnItem", fry, loader.BtnItemClicked);
		loader.itemOne = Make("itemOne", fry, false);
		loader.itemTwo = Make("itemTwo", fry, false);
		loader.itemOne.AddComponent<UITexture>();
		loader.itemOne.AddComponent<AnimatedAlpha>();
		loader.itemTwo.AddComponent<UITexture>();
		loader.itemTwo.AddComponent<AnimatedAlpha>().alpha = 0f;
		loader.btnOn = Button("btnOn", fry, loader.BtnOnClicked);
		loader.btnOff = Button("btnOff", fry, loader.BtnOffClicked);
		loader.btnOff.SetActive(false);
		loader.smokeEffect = Make("smoke", fry, false);
		// Its click shows the full-screen ad and, through Link, carries the BtnFinal for Fry to
		// Play.
		loader.nextButton = Button("btnNext", fry, fullScreenAd.ShowFullScreenAd);
		loader.nextButton.SetActive(false);
		Link(loader.nextButton, fry, play);
		// All six fry buttons get a TweenScale and a collider, both enabled for the pan only;
		// btnOff and btnNext are also inactive at first.
		foreach (GameObject button in new[] { loader.btnPan, loader.btnOil, loader.btnItem, loader.btnOn, loader.btnOff, loader.nextButton })
		{
			button.AddComponent<TweenScale>().enabled = button == loader.btnPan;
			button.GetComponent<BoxCollider>().enabled = button == loader.btnPan;
		}

		// Making the sandwich
		SandwitchMaker maker = play.AddComponent<SandwitchMaker>();
		play.AddComponent<Tweener>().hand = Make("hand", play);
		GameObject sandwich = Make("Sandwich", play);
		sandwich.AddComponent<UIPanel>();
		maker.sandwitchBottom = Make("Bottom", sandwich);
		maker.sandwitchBottom.AddComponent<UITexture>();
		// Side is the only clickable part of the sandwich, but its collider and TweenScale start
		// off; Top starts inactive with its tween stopped.
		maker.sandwitchSide = Button("Side", sandwich, maker.SandwitchButtonClicked);
		maker.sandwitchSide.GetComponent<BoxCollider>().enabled = false;
		maker.sandwitchSide.AddComponent<TweenScale>().enabled = false;
		maker.sandwitchTop = Make("Top", sandwich, false);
		maker.sandwitchTop.AddComponent<UITexture>();
		maker.sandwitchTop.AddComponent<TweenPosition>().enabled = false;
		string[] navigation = { "btnXtras", "btnOnion", "btnSalad", "btnSauce", "btnTomato", "btnCheese", "btnCucumber", "btnDecoration", "btnMeat" };
		// The nine buttons stay in the array's order, so btnsPlayScreen[0] is btnXtras and [8] is
		// btnMeat; all share the tag "PlayScreenButton".
		maker.btnsPlayScreen = navigation.Select(name => Handler(name, play, "PlayScreenButton").GetComponent<UIButton>()).ToArray();
		GameObject scroll = Make("Scroll", play);
		scroll.AddComponent<UIPanel>().clipRange = new Vector4(0, 0, 100, 300);
		scroll.AddComponent<UIScrollView>();
		// The two arrays go index by index: n = 1 makes the panel "Onion" whose items carry the
		// tag "onion".
		string[] panels = { "XTras", "Onion", "Salad", "Sauce", "Tomato", "Cheese", "Cucumber", "Decoration" };
		string[] tags = { "XTras", "onion", "salad", "sauce", "tomato", "cheese", "cucumber", "decoration" };
		for (int n = 0; n < panels.Length; n++)
		{
			GameObject panel = Make(panels[n], scroll, n == 0);
			GameObject grid = Make("Grid", panel);
			grid.AddComponent<UIGrid>().cellHeight = 100;
			ScrollVertically pages = grid.AddComponent<ScrollVertically>();
			// The arrows sit on the panel but call the grid's ScrollVertically.
			Button("btnUp", panel, pages.MoveUp);
			Button("btnDown", panel, pages.MoveDown);
			// XTras gets four items and every other panel three, which is why the locks below end
			// in /4 and /3.
			for (int i = 1; i <= (n == 0 ? 4 : 3); i++)
			{
				// Items have no click callbacks; each is dragged, with the Ingredient root as
				// desiredPrefab and the sandwich as mainPanel.
				GameObject item = Button(i.ToString(), grid);
				item.tag = tags[n];
				item.AddComponent<UIDragObject>();
				DragRelease drag = item.AddComponent<DragRelease>();
				drag.desiredPrefab = ingredient;
				drag.mainPanel = sandwich;
			}
		}
		// The panels are looked up after the loop by path; Find's default sees inactive objects,
		// which all but XTras are.
		maker.panelXTras = Engine.Find("Play/Scroll/XTras");
		maker.panelOnion = Engine.Find("Play/Scroll/Onion");
		maker.panelSalad = Engine.Find("Play/Scroll/Salad");
		maker.panelSauce = Engine.Find("Play/Scroll/Sauce");
		maker.panelTomato = Engine.Find("Play/Scroll/Tomato");
		maker.panelCheese = Engine.Find("Play/Scroll/Cheese");
		maker.panelCucumber = Engine.Find("Play/Scroll/Cucumber");
		maker.panelDecoration = Engine.Find("Play/Scroll/Decoration");
		// Disabled at once, so the panel moves to (0, -1000, 0) only when a script enables the
		// tween.
		maker.panelDecoration.AddComponent<TweenPosition>().to = new Vector3(0, -1000, 0);
		maker.panelDecoration.GetComponent<TweenPosition>().enabled = false;
		// Locks go on the last item of each panel, so they must come after the loop that made the
		// items.
		listener.toppingsLocks = Lock("Play/Scroll/XTras/Grid/4");
		listener.onionLocks = Lock("Play/Scroll/Onion/Grid/3");
		listener.saladLocks = Lock("Play/Scroll/Salad/Grid/3");
		listener.sauceLocks = Lock("Play/Scroll/Sauce/Grid/3");
		listener.tomatoLocks = Lock("Play/Scroll/Tomato/Grid/3");
		listener.cheeseLocks = Lock("Play/Scroll/Cheese/Grid/3");
		listener.cucumberLocks = Lock("Play/Scroll/Cucumber/Grid/3");
		listener.addonLocks = Lock("Play/Scroll/Decoration/Grid/3");
		maker.btnNext = Button("btnNext", play, applovin.applovinShowInterstitial);
		maker.btnNext.SetActive(false);
		// The add-ons are the Decoration grid's items as they are now, "1" to "3"; a child added
		// later is not among them.
		Link(maker.btnNext, play, semiFinal, Engine.Find("Play/Scroll/Decoration/Grid").transform.Cast<Transform>().Select(t => t.gameObject).ToArray());

		// The table
		SemiFinalScreen table = semiFinal.AddComponent<SemiFinalScreen>();
		// The table takes the same Sandwich object that Play builds, not a copy.
		table.sandwitch = sandwich;
		table.backGround = Make("BG", semiFinal).AddComponent<UITexture>();
		table.drinkObject = Make("drink", semiFinal, false);
		table.drinkObject.AddComponent<UITexture>();
		table.pineApple = Make("pineApple", semiFinal, false);
		table.plateTop = Make("plateTop", semiFinal);
		table.plateTop.AddComponent<UITexture>();
		table.baseTexture = Make("base", semiFinal);
		Handler("btnBGS", table.baseTexture, "Player");
		Handler("btnDrinks", table.baseTexture, "Player");
		Handler("btnNuggets", table.baseTexture, "Player");
		table.popupTexture = Make("popup", semiFinal, false);
		table.ppBGS = Make("ppBGS", table.popupTexture, false);
		table.ppDrinks = Make("ppDrinks", table.popupTexture, false);
		table.ppNuggets = Make("ppNuggets", table.popupTexture, false);
		// ppBGS and ppNuggets get options "1" and "2", ppDrinks "1" to "3", each tagged with the
		// name of its base button; so only drinks has a third option, the one locked below.
		for (int i = 1; i <= 3; i++)
		{
			if (i <= 2)
				Handler(i.ToString(), table.ppBGS, "btnBGS");
			Handler(i.ToString(), table.ppDrinks, "btnDrinks");
			if (i <= 2)
				Handler(i.ToString(), table.ppNuggets, "btnNuggets");
		}
		listener.drinkLocks = Lock("SemiFinal/popup/ppDrinks/3");
		Handler("btnCancel", table.popupTexture, "btnCancel");
		// Handler returns the object, which starts inactive; its click shows the dialog ad.
		table.btnNext = Handler("btnNext", semiFinal, "btnNext", dialogAd.ShowDialogAd);
		table.btnNext.SetActive(false);

		// Sharing
		table.finalScreen = Make("Final", semiFinal, false);
		GameObject buttons = Make("Buttons", table.finalScreen);
		Button("btnEmail", buttons, ga.GAEventEmail).AddComponent<BtnSendEmail>().finalButtons = buttons;
		Button("btnPhoto", buttons, ga.GAEventPhoto).AddComponent<BtnTakePhoto>();
		Button("btnFb", buttons, ga.GAEventFB).AddComponent<BtnFb>();
		Button("btnHome", buttons).AddComponent<BtnHome>();
	}
}
