/*
 * Drives the Shop scene from Home and checks coin packs. A pressed pack adds nothing unless
 * StandInStore.NextPurchasePaid is set, and then the pack's coins reach the balance, the HUD coin
 * text and a notice that hides again.
 */
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
    static Player ToShop()
    {
        Player player = Fresh.Start(out _);
        player.Step("frames 110");
        Assert.Contains("[scene Shop]", player.Step("click tempHUD/4/2") + player.Step("frames 1"));
        return player;
    }

    [Fact]
    public void APackPressedIsUnpaidAndAddsNoCoins()
    {
        Player player = ToShop();
        player.Step("call Shop BtnCoin80");
        player.Step("frames 1");
        Assert.Equal(1000, UserRecord.GetCoin());
        Assert.False(ShopEvent.instance.tempCoinNotify.activeSelf);
    }

    [Fact]
    public void APaidPurchaseAddsThePacksCoinsAndShowsTheNotice()
    {
        Player player = ToShop();
        StandInStore.NextPurchasePaid = true;
        player.Step("call Shop BtnCoin2000");
        // The 1000 first-run coins plus the 2000 pack give the 3000 checked here and in the HUD.
        Assert.Equal(3000, UserRecord.GetCoin());
        Assert.Equal("3000", MainHud.instance.tempHUD.GetChild(4).GetChild(1).GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(ShopEvent.instance.tempCoinNotify.activeSelf);
        player.Step("frames 101");
        Assert.False(ShopEvent.instance.tempCoinNotify.activeSelf);
    }
}
