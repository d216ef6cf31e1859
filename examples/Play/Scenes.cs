// The scenes: for each scene the game loads by name, which of the game's scripts it holds and on which
// objects. Missing art and content are blank placeholders (the engine stand-in's rules); Host.ArraySizes
// says how many blanks an array field gets.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Register()
    {
        Host.Register("Splash", Splash);
        Host.Register("Home", Home);
        Host.Register("TelePort", TelePort);
        Host.Register("UserProfile", UserProfile);
        Host.Register("Garage", Garage);
        Host.Register("DrawPath", DrawPath);
        Host.Register("PreDesignTrack", PreDesignTrack);
        Host.Register("PlanetView", PlanetView);
        Host.Register("GamePlay", GamePlay);
        Host.Register("Shop", Shop);
    }

    /// <summary>An object holding one of the game's scripts.</summary>
    static T Script<T>(string name) where T : MonoBehaviour { return new GameObject(name).AddComponent<T>(); }

    /// <summary>A blank object that the scene holds hidden until the game shows it.</summary>
    static GameObject Hidden(string name)
    {
        GameObject go = Host.Blank(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>Hides objects under a placeholder that the game's code shows when it needs them.</summary>
    static void Hide(params Transform[] shownLater) { foreach (Transform t in shownLater) t.gameObject.SetActive(false); }

    /// <summary>A hidden popup whose button the game turns on a while after it shows the popup.</summary>
    static Transform Popup(string name)
    {
        Transform popup = Hidden(name).transform;
        popup.GetComponent<Button>().interactable = false;
        return popup;
    }

    /// <summary>The HUD panel (MainHud, and its animator): the record, with its tooltips and level-up popup hidden until MainHud shows them.</summary>
    static void Hud()
    {
        MainHud hud = Host.Blank("HUD").AddComponent<MainHud>();
        hud.tempHUD = Host.Blank("tempHUD").transform;
        Hide(hud.tempHUD.GetChild(4).GetChild(3), hud.tempHUD.GetChild(3).GetChild(2), hud.tempHUD.GetChild(2).GetChild(2), hud.tempHUD.GetChild(1).GetChild(1).GetChild(2));
        hud.tempGameLevelUpgrade = Popup("tempGameLevelUpgrade");
    }

    static void Sizes(int count, params string[] fields) { foreach (string f in fields) Host.ArraySizes[f] = count; }

    /// <summary>The first scene: the logo, and the objects that live on through DontDestroyOnLoad.</summary>
    static void Splash()
    {
        Script<LogoLogic>("Logo");
        Script<UserRecord>("UserRecord");
        Script<SoundManager>("SoundManager");
        Script<LeaderBoard>("LeaderBoard").defalutSprite = new Sprite { name = "avtar_default" };
        Script<IAP>("IAP");
        Script<TrackRank>("TrackRank");
        Sizes(3, "tempLoadSprite");
    }
}
