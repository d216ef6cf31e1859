// The scenes: for each scene the game loads by name, which of the game's scripts it holds and on which
// objects. Missing art and content are blank placeholders (the engine stand-in's rules).
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        Host.Register("Splash", Splash);
    }

    static void Splash()
    {
        new GameObject("Logo").AddComponent<LogoLogic>();
    }
}
