using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    using GoogleMobileAds;

    // IInAppPurchaseResult is an interface to represent a verifiable in-app purchase.
    public interface IInAppPurchaseResult
    {
        // Gets the product ID (a.k.a. SKU) for the in-app purchase.
        string ProductId { get; }

        // Finishes the in-app purchase transaction.
        void FinishPurchase();

    }

    // IDefaultInAppPurchaseProcessor is an interface that defines how to process and verify 
    // in-app purchase requests.
    public interface IDefaultInAppPurchaseProcessor
    {
        // Gets the app's public key used to verify purchase receipts.
        string AndroidPublicKey { get; }

        // Decides whether a purchase of the given SKU may go ahead.
        bool IsValidPurchase(string sku);

        // Processes an in-app purchase that has completed.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    }

    // ICustomInAppPurchase is an interface defining the publisher's code that processes
    // user in-app purchases made outside of Google's framework.
    public interface ICustomInAppPurchase
    {
        // Gets the custom purchase product's string identifier.
        string ProductId { get; }

        // Records how the purchase was resolved.
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Takes purchases made outside the default processor. The outcome is reported through the
    /// purchase's RecordResolution.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        // Processes a custom in-app purchase.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    // How a custom in-app purchase was resolved.
    public enum PurchaseResolutionType
    {
        // The user has not yet completed or successfully resolved the purchase.
        Failure,
        // The user successfully completed the purchase and received all expected entitlements.
        Success,
        // The user cancelled the purchase, and no transaction occured.
        Cancelled,
        // The sku specified is not understood by the app or the default store account.
        InvalidProduct,
    }
}
