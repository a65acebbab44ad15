/*
 * Sets up Unity IAP with a fixed list of consumable products and passes purchase results to the
 * rest of the game through the static successCall and failCall events. Start registers the first
 * instance and begins initialization, and the store reports back through the IStoreListener
 * callbacks. OnInitialized stores the controller and extension provider in static fields that
 * IsInitialized checks and other classes read. BuyProductID starts a purchase by list index and
 * shows the IAPLoading object outside the editor; ProcessPurchase, OnPurchaseFailed and an
 * initialized RestorePurchases hide it again.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using TMPro;

namespace ZenmeNo
{
    public class ZenmeNoManager : MonoBehaviour, IStoreListener
    {
        // declare event
        public delegate void ZenmeNoEvent(Product product);
        public static event ZenmeNoEvent successCall;
        public static event ZenmeNoEvent failCall;

        public static IStoreController m_StoreController;                  
        private static IExtensionProvider m_StoreExtensionProvider;        
        public static ZenmeNoManager instance;

        public GameObject IAPLoading;

        // add products here
        public static string[] _products = {
            "com.rensavia.alchademy.iap1",
            "com.rensavia.alchademy.iap2",
            "com.rensavia.alchademy.iap3",
            "com.rensavia.alchademy.iap4",
            "com.rensavia.alchademy.sd1",
            "com.rensavia.alchademy.sd2",
            "com.rensavia.alchademy.sd3",
            "com.rensavia.alchademy.sd4"
        };

        void Start()
        {
            if (instance == null)
            {
                instance = this;
            }

            InitializePurchasing();
        }

        public void InitializePurchasing()
        {
            // The controller and extension provider are static, so once one manager has finished
            // initializing, a second manager in a later scene skips this step.
            if (IsInitialized())  // if initialized, no need to initialize again
            {
                Debug.Log("ZenmeNo Aleady Initialized");
                return;
            }

            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            for (int i = 0; i < _products.Length; i++)
            {
                // Every product is registered as consumable, so each one can be bought repeatedly.
                builder.AddProduct(_products[i], ProductType.Consumable);
            }

            builder.Configure<IGooglePlayConfiguration>().SetPublicKey("GOOGLE_PLAY_PUBLIC_KEY");

            UnityPurchasing.Initialize(this, builder);
        }

        public bool IsInitialized()
        {
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        public void BuyProductID(int productIndex)
        {

            // _products is indexed directly, so an index outside 0 to 7 throws before any store
            // check.
            string id = _products[productIndex];

            if (IsInitialized())
            {
                Product product = m_StoreController.products.WithID(id);

                // When the product is missing or not purchasable, nothing happens and no loading
                // indicator appears.
                if (product != null && product.availableToPurchase)
                {
                    m_StoreController.InitiatePurchase(product);
                    if (!Application.isEditor)
                    {
                        IAPLoading.SetActive(true);
                    }
                }
                else
                {
                    //not available
                }
            }
            else
            {
                Debug.Log("ZenmeNo BuyProductID FAIL. Not initialized.");
            }
        }

        public void RestorePurchases()
        {
            // If Store not Init just return. 
            if (!IsInitialized())
            {
                Debug.Log("ZenmeNo RestorePurchases FAIL. Not initialized.");
                return;
            }

            // iOS ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                Debug.Log("RestorePurchases started ...");

                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                apple.RestoreTransactions((result) => {
                    Debug.Log("ZenmeNo RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            else
            {
                Debug.Log("ZenmeNo RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }

            // Hides the loading object at once, without waiting for the restore callback.
            IAPLoading.SetActive(false);

        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Storing both makes IsInitialized true, which releases any StoreProduct that is
            // waiting for prices.
            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.Log("ZenmeNo OnInitializeFailed InitializationFailureReason:" + error);
        }

        public int GetIndexWithID(Product product)
        {
            // Returns -1 for an ID that is not in _products.
            return Array.IndexOf(_products, product.definition.id);
        }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            Debug.Log(string.Format("ZenmeNo ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            int productIndex = GetIndexWithID(args.purchasedProduct);

            // Listeners receive the Product, and GetIndexWithID can turn its ID back into the list
            // index.
            if (successCall != null)
                successCall(args.purchasedProduct);

            IAPLoading.SetActive(false);
            // Complete tells Unity IAP the purchase is finished, so it is not delivered to
            // ProcessPurchase again; any reward has to be granted by the successCall handlers
            // before this returns.
            return PurchaseProcessingResult.Complete;
        }

        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            if (failCall != null)
                failCall(product);

            // Logs the store-specific ID, which can differ from the catalog ID used elsewhere.
            Debug.Log(string.Format("ZenmeNo OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));

            IAPLoading.SetActive(false);
        }
    }
}
