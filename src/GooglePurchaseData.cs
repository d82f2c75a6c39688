/*
 * Extracts the signature from a purchase receipt, a JSON string whose Payload field holds a second
 * JSON document with a signature field.
 */
using System;

using UnityEngine;
using DesperateDevs.Logging;

public class GooglePurchaseData
{
    public readonly string signature;

    readonly Logger _logger = fabl.GetLogger(typeof(GooglePurchaseData).FullName);

    public GooglePurchaseData(string receipt)
    {
        // Any parse failure is logged together with the receipt text and leaves an empty
        // signature, instead of letting the exception escape the constructor.
        try {
            var receiptObj = Newtonsoft.Json.JsonConvert.DeserializeObject<GooglePurchaseReceipt>(receipt);
            var payloadObj = Newtonsoft.Json.JsonConvert.DeserializeObject<GooglePurchasePayload>(receiptObj.Payload);
            signature = payloadObj.signature;
        } catch(Exception) {
            Debug.LogException(new Exception($"Could not parse receipt: {receipt}"));
            signature = string.Empty;
        }
    }

    #region Structures

    [Serializable]
    struct GooglePurchaseReceipt
    {
        public string Payload;
    }

    [Serializable]
    struct GooglePurchasePayload
    {
        public string json;
        public string signature;
    }

    #endregion
}
