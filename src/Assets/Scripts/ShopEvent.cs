/*
 * Turns Shop button presses into coin purchases. Each pack button plays the click sound and passes
 * its product id to IAP.instance.BuyCoins. IAP then calls CoinNotifyShow through the static
 * instance set in Awake, which refreshes the HUD coins and shows the notice for two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// The Shop screen: one button per coin pack of IAP, a back button, the "coins added" notice.
public class ShopEvent : MonoBehaviour
{
    public static ShopEvent instance;
    public GameObject tempCoinNotify;

    void Awake()
    {
        instance = this;
        tempCoinNotify.SetActive(false);
    }

    public void BtnCoin80()
    {
        BuyCoins("com.tweaking.coin80");
    }

    public void BtnCoin500()
    {
        BuyCoins("com.tweaking.coin500");
    }

    public void BtnCoin1000()
    {
        BuyCoins("com.tweaking.coin1000");
    }

    public void BtnCoin2000()
    {
        BuyCoins("com.tweaking.coin2000");
    }

    public void BtnCoin4000()
    {
        BuyCoins("com.tweaking.coin4000");
    }

    public void BtnCoin6000()
    {
        BuyCoins("com.tweaking.coin6000");
    }

    public void BtnCoin12000()
    {
        BuyCoins("com.tweaking.coin12000");
    }

    public void BtnHome()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        SceneManager.LoadSceneAsync("Home");
    }

    // IAP calls it once a pack's coins are added
    public void CoinNotifyShow()
    {
        MainHud.instance.SetCoin();
        tempCoinNotify.SetActive(true);
        // Invoke goes by method name, so renaming CoinNotifyHide would leave the notice shown. A
        // second purchase within two seconds is hidden at the first one's time.
        Invoke("CoinNotifyHide", 2f);
    }

    void CoinNotifyHide()
    {
        tempCoinNotify.SetActive(false);
    }

    void BuyCoins(string productId)
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        IAP.instance.BuyCoins(productId);
    }
}
