// Home, with its additive TelePort and UserProfile scenes.
using UnityEngine;

public static partial class Scenes
{
    static void Home()
    {
        GameObject loading = Script<LoadingScreen>("Loading").gameObject;
        loading.SetActive(false);
        MenuEvent menu = Script<MenuEvent>("Menu");
        menu.tempLoadingBar = loading;
        Script<MainHud>("HUD");
        Host.Blank("PlayerPic");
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
