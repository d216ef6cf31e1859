/*
 * Sells fixed coin packs through Unity IAP. A single instance registers seven consumable product
 * IDs in Start, and once initialization hands back a store controller, BuyCoins can start a
 * purchase. When the store delivers a purchase, ProcessPurchase matches its ID against the
 * products array by position, adds that pack's coins to the saved total through UserRecord, and
 * asks ShopEvent to show a notice. Every path returns Complete, so the store treats each delivered
 * purchase as finished.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
public class IAP : MonoBehaviour, IStoreListener
{
    public static IAP instance;
    IStoreController Controller;

    /// <summary>
    /// The order matters: ProcessPurchase picks the coin amount by position in this array, so index
    /// 0 pays 80 coins and index 6 pays 12000.
    /// </summary>
    private string[] products =
    {
        "com.tweaking.coin80",
        "com.tweaking.coin500",
        "com.tweaking.coin1000",
        "com.tweaking.coin2000",
        "com.tweaking.coin4000",
        "com.tweaking.coin6000",
        "com.tweaking.coin12000"
    };

    /// <summary>
    /// Keeps the first instance it sees; a later copy destroys its own GameObject so only one
    /// listener stays registered.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }

    private void Start()
    {
        instance = this;
        StandardPurchasingModule module = StandardPurchasingModule.Instance();
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(module);
        // Consumable type lets each pack be bought again and again.
        foreach (string s in products)
        {
            builder.AddProduct(s, ProductType.Consumable);
        }
        print("check "+builder.products);
        // Initialization finishes later, through OnInitialized or OnInitializeFailed; until then
        // Controller stays null.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Returns without doing anything before initialization succeeds, for an ID the store does not
    /// know, or for a product not available to purchase.
    /// </summary>
    internal void BuyCoins(string productid)
    {
        if (Controller == null)
        {
            return;
        }
        Product product = Controller.products.WithID(productid);
        if (product != null && product.availableToPurchase)
        {
            Controller.InitiatePurchase(product);
        }
    }


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // The balance is read once here, before matching. For example, a purchase of products[2]
        // with 300 saved coins stores 1300.
        int coin = UserRecord.GetCoin();
        if (String.Equals(args.purchasedProduct.definition.id, products[0], StringComparison.Ordinal))
        {
            UserRecord.SetCoin(coin + 80);
            ShopEvent.instance.CoinNotifyShow();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, products[1], StringComparison.Ordinal))
        {
            UserRecord.SetCoin(coin + 500);
            ShopEvent.instance.CoinNotifyShow();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, products[2], StringComparison.Ordinal))
        {
            UserRecord.SetCoin(coin + 1000);
            ShopEvent.instance.CoinNotifyShow();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, products[3], StringComparison.Ordinal))
        {
            UserRecord.SetCoin(coin + 2000);
            ShopEvent.instance.CoinNotifyShow();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, products[4], StringComparison.Ordinal))
        {
            UserRecord.SetCoin(coin + 4000);
            ShopEvent.instance.CoinNotifyShow();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, products[5], StringComparison.Ordinal))
        {
            UserRecord.SetCoin(coin + 6000);
            ShopEvent.instance.CoinNotifyShow();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, products[6], StringComparison.Ordinal))
        {
            UserRecord.SetCoin(coin + 12000);
            ShopEvent.instance.CoinNotifyShow();
        }
        // An ID that matches no entry changes no coins but is still completed.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        
    }
}
