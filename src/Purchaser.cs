/*
 * Sets up in-app purchasing for a single non-consumable full-version product through Unity IAP and
 * reports its state on screen. Start initializes only while the static store controller is still
 * null, and the IStoreListener callbacks store the controller, refresh the status and record
 * purchases. iapText shows progress and errors, while iapStatText holds the ownership flag as
 * text.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;


public class Purchaser : MonoBehaviour, IStoreListener
{
    public static string PRODUCT_FULL = "com.welvafen.fullversion";

    /// <summary>
    /// Static, so a store initialized once stays in use when this component is created again with a
    /// scene.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;
    public static Purchaser instance;

    public Text iapText;
    /// <summary>
    /// "true" once the full version is bought, else "false"; the purchase gate reads it.
    /// </summary>
    public Text iapStatText;
    public GameObject iapCanvas;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
        // Before initialization finishes this shows "false"; OnInitialized refreshes it once the
        // store and its receipts are available.
        ShowFullVersionStatus();
    }

    void ShowFullVersionStatus()
    {
        iapStatText.text = IsInitialized() && m_StoreController.products.WithID(PRODUCT_FULL).hasReceipt ? "true" : "false";
    }
    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }
        // Registers the one product as non-consumable and starts asynchronous initialization; the
        // result comes back through OnInitialized or OnInitializeFailed.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(PRODUCT_FULL, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Both are set only in OnInitialized, so either being null means initialization has not
        // succeeded yet.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    public void BuyProductFull()
    {
        BuyProductID(PRODUCT_FULL);
    }

    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            // A product missing from the catalog or not purchasable is refused with a message
            // instead of a purchase request.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

                iapText.text = "\nProcessing..." + product.definition.id;

                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");

                iapText.text = "\nBuyProductID: FAIL. Not purchasing product";
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
            iapText.text = "\nBuyProductID FAIL. Not initialized.";
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        iapText.text = "\nOnInitialized: PASS";

        // Storing these is what makes IsInitialized true for later calls.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
        ShowFullVersionStatus();
    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        iapText.text = "\nOnInitializeFailed InitializationFailureReason";
    }

    /// <summary>
    /// Marks the full version owned on the static instance when the product id matches exactly
    /// under ordinal comparison; any other id is only logged. Returning Complete tells the store
    /// the purchase needs no further processing.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_FULL, StringComparison.Ordinal))
        {
            Debug.Log("Successful purchase of Full version");
            instance.iapText.text = "\nSuccessful! Thank you!";
            instance.iapStatText.text = "true";
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }


        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));

        instance.iapText.text = "\nTry again!";
    }


}
