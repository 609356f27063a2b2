/*
 * Maps UI actions to store purchases: each public purchase method passes one fixed product
 * identifier to the shared store, while restoring goes through a different object.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour {

    /// <summary>
    /// Each of these handlers only starts a request and returns nothing, so callers learn of the
    /// outcome some other way.
    /// </summary>
    public void PurchaseBreadItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.breads");
    }

    public void PurchaseToppingItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.toppings");
    }

    public void PurchaseSaladItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.salad");
    }

    public void PurchaseSauceItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.sauce");
    }

    public void PurchaseCheeseItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.cheese");
    }

    public void PurchaseCucumberItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.cucumber");
    }

    public void PurchaseOnionItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.onions");
    }
    public void PurchaseDrinkItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.drinks");
    }
    public void PurchaseMeatItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.meats");
    }
    public void PurchaseTomatoItems()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.tomato");
    }
    public void PurchaseAddons()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.addons");
    }

    /// <summary>
    /// Buys the ad-free product; the ad scripts check GameIDs.Instance.Adsfree before showing ads.
    /// </summary>
    public void PurchaseAdsFree()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.adsfree");
    }

    /// <summary>
    /// Requests the combined package as one product rather than calling the individual requests
    /// above.
    /// </summary>
    public void PurchaseAll()
    {
        Store.Instance.RequestPackage("com.delicious.sandwich.maker.all");
    }

    /// <summary>
    /// Unlike the other handlers, this bypasses Store and calls IABAndroid directly.
    /// </summary>
    public void RestorePurchases()
    {
        IABAndroid.restoreTransactions();
    }
}
