// The TelePort scene, loaded additively over Home or GamePlay: promotion or demotion by trophies.
using UnityEngine;

public static partial class Scenes
{
    static void TelePort()
    {
        PortManager port = Script<PortManager>("TelePort");
        // the screens (promoted with new tracks, promoted, demoted) stay hidden until PortManager shows one
        port.tempScreenPR = Hidden("tempScreenPR");
        port.tempScreenPt = Hidden("tempScreenPt");
        port.tempScreenDt = Hidden("tempScreenDt");
        Sizes(3, "tempTrack");
        Sizes(5, "spriteArena", "spriteBg");
        Sizes(15, "spriteTrack");
    }
}
