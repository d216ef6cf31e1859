// The Shop scene: the coin packs (ShopEvent, its buttons' On Click call BtnCoin80 ... BtnCoin12000 and
// BtnHome) under the HUD that shows the coins.
using UnityEngine;

public static partial class Scenes
{
    static void Shop()
    {
        Script<ShopEvent>("Shop");
        Hud();
    }
}
