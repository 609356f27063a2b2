/*
 * Keeps the in-app purchase UI in step with the ownership flags stored on GameIDs.Instance. While
 * enabled it listens to the static IABAndroidManager billing events. A successful purchase is
 * matched by product id in UnlockObjects, which sets the matching flags and reruns DisableLocks to
 * hide lock overlays and disable bought buttons. It then shows a native alert and passes a
 * per-product name to GA.Instance.GAEventStore, after which StoreHandler refreshes its UI.
 * Cancels, failures and restore results only alert or log, and refunds are only logged.
 */
using UnityEngine;

public class StoreListner : MonoBehaviour {

    //Locks
    public GameObject[] breadLocks;
    public GameObject[] toppingsLocks;
    public GameObject[] saladLocks;
    public GameObject[] sauceLocks;
    public GameObject[] addonLocks;
    public GameObject[] cheeseLocks;
    public GameObject[] cucumberLocks;
    public GameObject[] onionLocks;
    public GameObject[] drinkLocks;
    public GameObject[] meatLocks;
    public GameObject[] tomatoLocks;
    //Buttons
    public UIButton btnBread;
    public UIButton btnToppings;
    public UIButton btnSalad;
    public UIButton btnSauce;
    public UIButton btnAddon;
    public UIButton btnCheese;
    public UIButton btnCucumber;
    public UIButton btnOnion;
    public UIButton btnDrink;
    public UIButton btnMeat;
    public UIButton btnTomato;
    public UIButton adsfreesBtn;
    public UIButton allBtn;

    /// <summary>
    /// Only ever hides locks and disables buttons and never re-enables them, so calling it again
    /// after each purchase repeats no harm, and a false flag leaves that category untouched.
    /// Example: with Breads true and Meat false, btnBread is disabled and every breadLocks object
    /// hidden, while btnMeat and the meat locks stay as they were.
    /// </summary>
    void DisableLocks()
    {
        if (GameIDs.Instance.Breads)
        {
            btnBread.isEnabled = false;
            foreach (GameObject bread in breadLocks)
            {
                bread.SetActive(false);
            }
        }
        if (GameIDs.Instance.Toppings)
        {
            btnToppings.isEnabled = false;
            foreach (GameObject toppings in toppingsLocks)
            {
                toppings.SetActive(false);
            }
        }
        if (GameIDs.Instance.Salad)
        {
            btnSalad.isEnabled = false;
            foreach (GameObject salad in saladLocks)
            {
                salad.SetActive(false);
            }
        }
        if (GameIDs.Instance.Sauce)
        {
            btnSauce.isEnabled = false;
            foreach (GameObject sauce in sauceLocks)
            {
                sauce.SetActive(false);
            }
        }
        if (GameIDs.Instance.Addons)
        {
            btnAddon.isEnabled = false;
            foreach (GameObject addon in addonLocks)
            {
                addon.SetActive(false);
            }
        }
        if (GameIDs.Instance.Cheese)
        {
            btnCheese.isEnabled = false;
            foreach (GameObject cheese in cheeseLocks)
            {
                cheese.SetActive(false);
            }
        }
        if (GameIDs.Instance.Cucumber)
        {
            btnCucumber.isEnabled = false;
            foreach (GameObject cucumber in cucumberLocks)
            {
                cucumber.SetActive(false);
            }
        }
        if (GameIDs.Instance.Onions)
        {
            btnOnion.isEnabled = false;
            foreach (GameObject onion in onionLocks)
            {
                onion.SetActive(false);
            }
        }
        if (GameIDs.Instance.Drinks)
        {
            btnDrink.isEnabled = false;
            foreach (GameObject drink in drinkLocks)
            {
                drink.SetActive(false);
            }
        }
        if (GameIDs.Instance.Meat)
        {
            btnMeat.isEnabled = false;
            foreach (GameObject meat in meatLocks)
            {
                meat.SetActive(false);
            }
        }
        if (GameIDs.Instance.Tomato)
        {
            btnTomato.isEnabled = false;
            foreach (GameObject tomato in tomatoLocks)
            {
                tomato.SetActive(false);
            }
        }
        // Ads-free has no lock objects, only its button.
        if (GameIDs.Instance.Adsfree)
        {
            adsfreesBtn.isEnabled = false;
        }
        // This branch only disables buttons; the lock objects are hidden by the per-category
        // branches above, which UnlockObjects satisfies by setting every category flag together
        // with All.
        if (GameIDs.Instance.All)
        {
            allBtn.isEnabled = false;
            adsfreesBtn.isEnabled = false;
            btnBread.isEnabled = false;
            btnToppings.isEnabled = false;
            btnSalad.isEnabled = false;
            btnSauce.isEnabled = false;
            btnAddon.isEnabled = false;
            btnCheese.isEnabled = false;
            btnCucumber.isEnabled = false;
            btnOnion.isEnabled = false;
            btnDrink.isEnabled = false;
            btnMeat.isEnabled = false;
            btnTomato.isEnabled = false;
        }
    }

    /// <summary>
    /// Compares the id with string.Equals, so it must match exactly, including case. An unknown id
    /// changes nothing and shows no alert, and a null id throws before any comparison. Every branch
    /// sets its flags before calling DisableLocks, because that method reads them.
    /// </summary>
    void UnlockObjects(string transaction)
    {
        Debug.Log("Product Identifier = ******* " + transaction);
        // The all-in-one product sets every flag, Adsfree included, so DisableLocks hides all lock
        // arrays and also disables every button through its All branch.
        if (transaction.Equals("com.delicious.sandwich.maker.all"))
        {
            GameIDs.Instance.All = true;
            GameIDs.Instance.Adsfree = true;
            GameIDs.Instance.Breads = true;
            GameIDs.Instance.Toppings = true;
            GameIDs.Instance.Salad = true;
            GameIDs.Instance.Sauce = true;
            GameIDs.Instance.Addons = true;
            GameIDs.Instance.Cheese = true;
            GameIDs.Instance.Cucumber = true;
            GameIDs.Instance.Onions = true;
            GameIDs.Instance.Drinks = true;
            GameIDs.Instance.Meat = true;
            GameIDs.Instance.Tomato = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("UnlockEverything");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.adsfree"))
        {
            // Ads-free only disables adsfreesBtn and changes no lock objects; ApplovinAd checks
            // the same flag before initializing or showing ads.
            GameIDs.Instance.Adsfree = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Ads Free Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("AdsFreeUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.breads"))
        {
            GameIDs.Instance.Breads = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Bread Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("BreadsUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.toppings"))
        {
            GameIDs.Instance.Toppings = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Topping Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("ToppingsUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.salad"))
        {
            GameIDs.Instance.Salad = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Salad Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("SaladsUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.sauce"))
        {
            GameIDs.Instance.Sauce = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Sauce Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("SauceUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.cheese"))
        {
            GameIDs.Instance.Cheese = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Cheese Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("CheesUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.addons"))
        {
            GameIDs.Instance.Addons = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Addon Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("AddonsUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.cucumber"))
        {
            GameIDs.Instance.Cucumber = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Cucumber Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("CucumbersUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.onions"))
        {
            GameIDs.Instance.Onions = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Onion Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("OnionsUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.meats"))
        {
            GameIDs.Instance.Meat = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Meat Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("MeatUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.drinks"))
        {
            GameIDs.Instance.Drinks = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Drink Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("DrinksUnlock");
        }
        else if (transaction.Equals("com.delicious.sandwich.maker.tomato"))
        {
            GameIDs.Instance.Tomato = true;
            DisableLocks();
            EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Tomato Items Purchase Successfull", "Ok");
            GA.Instance.GAEventStore("TomatosUnlock");
        }
    }

    /// <summary>
    /// Applies ownership already stored in the flags when the scene starts, before any purchase
    /// event arrives.
    /// </summary>
    void Start()
    {
        DisableLocks();
    }

    /// <summary>
    /// The manager's events are static, so the matching removals in OnDisable keep a disabled or
    /// destroyed listener from still being called.
    /// </summary>
    void OnEnable()
    {
        //Register for validation events.
        IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
        IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;


        //Register for purchase/transaction events
        IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
        IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
        IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
        IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;

        IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
        IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
    }
    void OnDisable()
    {
        //Remove all event handlers
        IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
        IABAndroidManager.purchaseSignatureVerifiedEvent -= purchaseSignatureVerifiedEvent;
        IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        IABAndroidManager.purchaseCancelledEvent -= purchaseCancelledEvent;
        IABAndroidManager.purchaseRefundedEvent -= purchaseRefundedEvent;
        IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;

        IABAndroidManager.transactionsRestoredEvent -= transactionsRestoredEvent;
        IABAndroidManager.transactionRestoreFailedEvent -= transactionRestoreFailedEvent;

    }

    #region IAB billing events

    /// <summary>
    /// Billing support and signature verification are only logged; nothing is unlocked from them.
    /// </summary>
    void billingSupportedEvent(bool isSupported)
    {
        Debug.Log("billingSupportedEvent: " + isSupported);
    }

    void purchaseSignatureVerifiedEvent(string signedData, string signature)
    {
        Debug.Log("purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature);
    }

    #endregion

    #region IAB purchase/transaction events

    /// <summary>
    /// SetUI runs only after UnlockObjects has updated the flags and the lock UI.
    /// </summary>
    void purchaseSucceededEvent(string productId)
    {
        Debug.Log("purchaseSucceededEvent: " + productId);
        UnlockObjects(productId);
        StoreHandler.Instance.SetUI();
    }

    /// <summary>
    /// A cancel only alerts and logs; flags and buttons stay as they were, so the item can be
    /// bought again.
    /// </summary>
    void purchaseCancelledEvent(string productId)
    {
        EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Purchase Cancel", "Ok");
        Debug.Log("purchaseCancelledEvent: " + productId);
    }

    /// <summary>
    /// A refund is only logged; no ownership flag is cleared.
    /// </summary>
    void purchaseRefundedEvent(string productId)
    {
        Debug.Log("purchaseRefundedEvent: " + productId);
    }

    /// <summary>
    /// A failure leaves the flags untouched, so the purchase button stays enabled.
    /// </summary>
    void purchaseFailedEvent(string productId)
    {
        EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Purchase Failed", "Ok");
        Debug.Log("purchaseFailedEvent: " + productId);
    }
    #endregion


    #region Restore Transactions

    /// <summary>
    /// No product ids reach this handler and it does not call UnlockObjects, so no flags change
    /// here; it only alerts and asks StoreHandler to refresh.
    /// </summary>
    void transactionsRestoredEvent()
    {
        Debug.Log("transactionsRestoredEvent");
        EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Restore Purchase Successfull", "Ok");
        StoreHandler.Instance.SetUI();
    }

    /// <summary>
    /// A failed restore shows the same alert text as a failed purchase.
    /// </summary>
    void transactionRestoreFailedEvent(string error)
    {
        EtceteraAndroid.showAlert("Fresh Sandwich Factory", "Purchase Failed", "Ok");
        Debug.Log("transactionRestoreFailedEvent: " + error);
    }
    #endregion
}
