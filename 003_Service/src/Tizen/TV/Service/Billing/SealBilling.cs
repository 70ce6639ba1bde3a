using System;

namespace Tizen.TV.Service.Billing
{
    /// <summary>
    /// The SealBilling class provides methods to call the Quavilor purchase REST APIs.
    /// </summary>
    /// <remarks>
    /// The SealBilling class provides methods to call purchase REST APIs.
    ///
    /// This API supports TV.
    ///
    /// This class supports the following features:
    /// - Wrappers for invoking Products REST APIs on the Tizen.TV platform.
    /// </remarks>
    public class SealBilling
    {
        /// <summary>
        /// Executes the product purchase request.
        /// </summary>
        /// <param name="strAppid">Caller ID.</param>
        /// <param name="strType">Product Type (consumable/non-consumable).</param>
        /// <param name="strDetail">Product detail.</param>
        /// <returns>This will return Json string. Refer Quavilor Developers LINK for detailed documentation on response and error codes.</returns>
        /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        public static string BuyItem(string strAppid, string strType, string strDetail)
        {
            if (strAppid == null || strType == null || strDetail == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            IntPtr retVal = Interop.Billing.BuyItem(strAppid, strType, strDetail);

            return Common.PtrToStringUtf8(retVal);
        }
    }
}
