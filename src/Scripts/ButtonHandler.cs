/*
 * Routes each click on a tagged button to the screen singletons, first by the object's tag and
 * then, within a tag, by its name. Play-screen buttons reset the scroll position and open an
 * ingredient panel. Buttons tagged Player open pop-ups on the semi-final screen. Other tags pick a
 * background, drink or nugget by name, or forward cancel and next. Drinks with an index above 2
 * depend on a purchase flag.
 */
using System;
using UnityEngine;
using Facebook;


public class ButtonHandler : MonoBehaviour
{
    void OnClick()
    {
        String name = gameObject.name;

        // Tags are checked in this order; a tag matching none of them does nothing.
        if (gameObject.tag.Equals("PlayScreenButton"))
        {
            // Runs for every play-screen button, including names that match no case.
            SandwitchMaker.Instance.ResetScrollPosition();

            switch (name)
            {
                case "btnCheese":
                    SandwitchMaker.Instance.ActiveCheesePanel();
                    break;
                case "btnMeat":
                    SandwitchMaker.Instance.ActiveMeatPanel();
                    // Meat is the only panel that also adds a prefab to the drag handler.
                    DragRelease.Instance.AddMeatPrefab();
                    break;
                case "btnCucumber":
                    SandwitchMaker.Instance.ActiveCucumberPanel();
                    break;
                case "btnDecoration":
                    SandwitchMaker.Instance.ActiveDecorationPanel();
                    break;
                case "btnOnion":
                    SandwitchMaker.Instance.ActiveOnionPanel();
                    break;
                case "btnSalad":
                    SandwitchMaker.Instance.ActiveSaladPanel();
                    break;
                case "btnSauce":
                    SandwitchMaker.Instance.ActiveSaucePanel();
                    break;
                case "btnTomato":
                    SandwitchMaker.Instance.ActiveTomatoPanel();
                    break;
                case "btnXtras":
                    SandwitchMaker.Instance.ActiveXTrasPanel();
                    break;
                default:
                    break;
            }
        }
        else if (gameObject.tag.Equals("Player"))
        {
            // Names other than the three listed do nothing.
            switch (name)
            {
                case "btnBGS":
                    SemiFinalScreen.Instance.ShowBGSPopUp();
                    break;
                case "btnDrinks":
                    SemiFinalScreen.Instance.ShowDrinkPopUp();
                    break;
                case "btnNuggets":
                    SemiFinalScreen.Instance.ShowNuggetsPopUp();
                    break;
            }
        }
        else if (gameObject.tag.Equals("btnBGS"))
        {
            SemiFinalScreen.Instance.ChangeBGTexture(gameObject.name);
        }
        else if (gameObject.tag.Equals("btnDrinks"))
        {
            // Drink buttons are named by index; a non-numeric name makes int.Parse throw.
            int index = int.Parse(gameObject.name);
            // Index 2 is passed as a flag to ChangeDrink; indexes up to 2 are always allowed.
            bool isPineApple = index == 2;

            bool buyable = true;

            // All the paid drinks start from 3rd index
            if (index > 2)
            {
                if (GameIDs.Instance.Drinks)
                {
					buyable = true;
				}
                else
                {
                    buyable = false;
                    // Locked drink: request the drinks pack and leave the drink unchanged.
                    Store.Instance.RequestPackage("com.delicious.sandwich.maker.drinks");
                }
            }
            if (buyable)
            {
                SemiFinalScreen.Instance.ChangeDrink(isPineApple, gameObject.name);
            }

        }
        else if (gameObject.tag.Equals("btnNuggets"))
        {
            SemiFinalScreen.Instance.ChangeNugget(gameObject.name);
        }
        else if (gameObject.tag.Equals("btnCancel"))
        {
            SemiFinalScreen.Instance.CancelBtnClicked();
        }
        else if (gameObject.tag.Equals("btnNext"))
        {
            SemiFinalScreen.Instance.NextButtonClicked();
        }
    }
}
