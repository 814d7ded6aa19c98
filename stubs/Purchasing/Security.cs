// Stand-in for Unity IAP's receipt validation (UnityEngine.Purchasing.Security): the tangle classes
// give empty key data, and CrossPlatformValidator accepts only receipts that the store stand-in
// issued for this app; anything else throws IAPSecurityException.
using System;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine.Purchasing.Security
{
    public static class GooglePlayTangle
    {
        public static byte[] Data() => new byte[0];
    }

    public static class AppleTangle
    {
        public static byte[] Data() => new byte[0];
    }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message) { }
    }

    public interface IPurchaseReceipt { }

    public class CrossPlatformValidator
    {
        readonly string appId;

        /// <summary>
        /// Both key arguments are ignored here; Unity's validator checks the receipt's signature
        /// with them.
        /// </summary>
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { appId = appBundleId; }

        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            string transaction, product, packageName;
            try
            {
                var receipt = JsonNode.Parse(unityIAPReceipt);
                transaction = (string)receipt["TransactionID"];
                var payload = JsonNode.Parse((string)receipt["Payload"]);
                product = (string)payload["productId"];
                packageName = (string)payload["packageName"];
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException || e is ArgumentNullException || e is NullReferenceException)
            {
                throw new IAPSecurityException("the receipt cannot be read");
            }
            if (!UnityPurchasing.Issued(transaction, out var issuedProduct, out var issuedApp) || issuedProduct != product || issuedApp != packageName)
                throw new IAPSecurityException("the store issued no such receipt");
            if (packageName != appId)
                throw new IAPSecurityException("the receipt is for another app");
            return new IPurchaseReceipt[] { new Receipt() };
        }

        sealed class Receipt : IPurchaseReceipt { }
    }
}
