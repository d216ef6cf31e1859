// Home, with its additive TelePort and UserProfile scenes.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the scene that Register maps to "Home": the Menu script receives every object it uses
    /// through its temp and tips fields.
    /// </summary>
    static void Home()
    {
        // Created hidden, with a LoadingScreen on it, and handed to the menu as its loading bar.
        GameObject loading = Hidden("Loading");
        loading.AddComponent<LoadingScreen>();
        MenuEvent menu = Script<MenuEvent>("Menu");
        menu.tempLoadingBar = loading;
        menu.tempSetting = Hidden("tempSetting");
        menu.tempSetting.transform.GetChild(1).gameObject.SetActive(false);
        menu.tempCustomLap = Hidden("tempCustomLap");
        menu.tempLapDropDown = Host.Blank("tempLapDropDown").AddComponent<Dropdown>();
        // Any change of the dropdown's value calls BtnEnterLapCount; the new value itself is not
        // passed.
        menu.tempLapDropDown.onValueChanged.AddListener(delegate { menu.BtnEnterLapCount(); }); // its On Value Changed, set in the editor
        menu.tipsOne = Hidden("tipsOne");
        menu.tipsTwo = Hidden("tipsTwo");
        menu.tipsThree = Hidden("tipsThree");
        Hud();
        Host.Blank("PlayerPic");
        // Each Sizes call stores its count in Host.ArraySizes under every listed field name, so
        // spriteControlOption and tempLap both get 4.
        Sizes(5, "spriteArenaTitle", "spritePlant", "spriteBadge", "spriteBg");
        Sizes(4, "spriteControlOption", "tempLap");
        Sizes(2, "spriteControlCamera");
    }

    static void UserProfile()
    {
        Script<UserProfile>("UserProfile");
        Sizes(5, "spritePlanet");
    }
}
