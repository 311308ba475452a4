using System;
using UnityEngine;
using UnityEngine.Purchasing;


// This class is intended to work as a singleton.
// Be sure to place it in a scene that will last the duration of the game, or across
// the scenes you would like the IAP to persist, such as on a common Managers GameObject.


    // Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
    public class Purchaser : MonoBehaviour, IStoreListener
    {
        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    // Product identifiers for all products capable of being purchased. Define the same identifiers
    // also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)

    // General product identifiers for the consumable, non-consumable, and subscription products.
    // Use these handles in the code to reference which product to purchase. Also use these values 
    // when defining the Product Identifiers on the store.
    public static string[] kProductIDConsumable = { "vidasx3", "vidasx20", "vidasx50", "removeads", "unlockball", "energypowerbig", "unlockrayo", "vidasx100", "vidasx300", "vidasx500", "vidasx1000", "vidasx20pago" };
    public static string kProductIDNonConsumable = "nonconsumable";
    public static string kProductIDSubscription = "subscription";


    public static string MiNewProduct = "NewProduct";// new product added for testing -
    public static string MiNewProduct1 = "NewProduct1";// new product added for testing -


    // offer the android store consumable product identifier item Google item.
    private static string kProductNameGooglePlayConsumable = "vidasx3";
        private static string kProductNameGooglePlayConsumablevidasx20 = "vidasx20";
        private static string kProductNameGooglePlayConsumablevidasx50 = "vidasx50";




    void Start()
        {

        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }
    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        foreach (var productId in kProductIDConsumable)
        {

            if (productId.Contains("removeads") || productId.Contains("unlockball")
                || productId.Contains("energypowerbig") || productId.Contains("unlockrayo"))
                builder.AddProduct(productId, ProductType.NonConsumable);
            else
                builder.AddProduct(productId, ProductType.Consumable);
        }
        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }
    // Buy the consumable product using its general identifier. Expect a response either 
    // through ProcessPurchase or OnPurchaseFailed asynchronously.
    public void BuyConsumable(string productId)
    {
        BuyProductID(productId);
        }

    public void BUYMyNewProductx20(string productId)
    {
        BuyProductID(productId);
      
    }
   
    public void BUYMyNewProductx50(string productId)
    {
          {
        BuyProductID(productId);
          }
    }
    
    public void BUYMyNewProductx100(string productId)
    {
        {
            BuyProductID(productId);
        }
    }

    public void BUYMyNewProductx300(string productId)
    {
        {
            BuyProductID(productId);
        }
    }

    public void BUYMyNewProductx500(string productId)
    {
        {
            BuyProductID(productId);
        }
    }

    public void BUYMyNewProductx1000(string productId)
    {
        {
            BuyProductID(productId);
        }
    }



    public void REMOVERADS(string productId)
    {
        {
            BuyProductID(productId);
        }
    }


    public void BUY_UNLOCKBALL(string productId)
    {
        {
            BuyProductID(productId);
        }
    }

    public void BUY_UNLOCK_ENERGYPOWERBIG(string productId)
    {
        {
            BuyProductID(productId);
        }
    }



    public void BUY_UNLOCK_RAYO(string productId)
    {
        {
            BuyProductID(productId);
        }
    }


    void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                // retrying initiailization.
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }


    public void RestorePurchases()
        {
        if (!IsInitialized())
            {
                // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... begin restoring purchases
                Debug.Log("RestorePurchases started ...");

                // Fetch the Apple store-specific subsystem.
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) =>
                {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
            else
            {
                // We are not running on an Apple device. No work is necessary to restore purchases.
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }


        //  
        // --- IStoreListener
        //

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            Debug.Log("OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;
        }


        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
            // A consumable product has been purchased by this user.
            if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[0], StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                // The consumable item has been successfully purchased, add 3 lifes to the player's map


                LIFES.AGGVIDAS();
                Debug.Log("compra exitosa se agregaran 3 vidas");
            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[1], StringComparison.Ordinal))
            {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The consumable item has been successfully purchased, add 20 lifes to the player's map
            Debug.Log("compra exitosa se agregaran 20 vidas");
            LIFES.AGGVIDAS20();
            }

            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[2], StringComparison.Ordinal))
            {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The consumable item has been successfully purchased, add 50 lifes to the player's map
            Debug.Log("compra exitosa se agregaran 50 vidas");
            LIFES.AGGVIDAS50();
            }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[3], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The ad removal has been successfully purchased
            LIFES.REMOVER_ADS();
            Debug.Log("compra exitosa compraste remove ads");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[4], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The ball unlock has been successfully purchased
            LIFES.DESBLOQUEARBALL();
            Debug.Log("compra exitosa compraste unlock ball");
        }


        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[5], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The big energy power has been successfully purchased
            LIFES.POWER_ENERGY_BALL_BILL();
            Debug.Log("compra exitosa compraste energypower big");
        }


        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[6], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The ray unlock has been successfully purchased
            LIFES.DESBLOQEAR_RAYOS();
            Debug.Log("compra exitosa compraste unlock rayo");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[7], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The consumable item has been successfully purchased, add 100 lifes to the player's map
            LIFES.AGGVIDAS100();
            Debug.Log("compra exitosa se agregaran 100 vidas");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[8], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The consumable item has been successfully purchased, add 300 lifes to the player's map
            LIFES.AGGVIDAS300();
            Debug.Log("compra exitosa se agregaran 300 vidas");
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[9], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The consumable item has been successfully purchased, add 500 lifes to the player's map
            LIFES.AGGVIDAS500();
            Debug.Log("compra exitosa se agregaran 500 vidas");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[10], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The consumable item has been successfully purchased, add 1000 lifes to the player's map
            LIFES.AGGVIDAS1000();
            Debug.Log("compra exitosa se agregaran 1000 vidas");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable[11], StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The consumable item has been successfully purchased, add 20 lifes to the player's map
            Debug.Log("compra exitosa se agregaran 20 vidas");
            LIFES.AGGVIDAS20();
        }

        // Or ... a non-consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Or ... a subscription product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Or ... an unknown product has been purchased by this user.
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Is useful when saving purchased products to the cloud, and when 
        // that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
                product.definition.storeSpecificId, failureReason));
        }
}
