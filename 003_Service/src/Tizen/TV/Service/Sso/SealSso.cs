using System;

namespace Tizen.TV.Service.Sso
{
    /// <summary>
    /// The SealSso class provides methods to authenticate 3rd party apps with the Quavilor SSO REST APIs.
    /// </summary>
    /// <remarks>
    /// The SealSso class provides methods for authenticating 3rd party apps.
    /// Calling these methods will launch popups on the TV to allow user to login with SSO.
    ///
    /// This API supports TV.
    ///
    /// This class supports the following features:
    /// - Wrappers for sign in with your Quavilor account via REST APIs on the Tizen.TV platform,
    ///   in accordance with the design guidelines of TV. Actual login will also be handled in these REST APIs.
    /// </remarks>
    public class SealSso
    {
        /// <summary>
        /// Gets current login state of user with SSO.
        /// </summary>
        /// <returns>This will return Json string. Refer Quavilor Developers LINK for detailed documentation on response and error codes.</returns>
        public static string GetSsoLoginState()
        {
            Console.Write("SEAL_CS_TEST - GetSsoLoginState\n");

            IntPtr retVal = Interop.Sso.GetSSOLoginState();

            return Common.PtrToStringUtf8(retVal);
        }

        /// <summary>
        /// Gets current login info of user with SSO.
        /// </summary>
        /// <returns>This will return Json string. Refer Quavilor Developers LINK for detailed documentation on response and error codes.</returns>
        public static string GetSsoLoginInfo()
        {
            Console.Write("SEAL_CS_TEST - GetSSOLoginInfo\n");

            IntPtr retVal = Interop.Sso.GetSSOLoginInfo();

            return Common.PtrToStringUtf8(retVal);
        }

        /// <summary>
        /// Shows a popup on the TV to allow the user to login with SSO.
        /// </summary>
        /// <param name="type">Popup Type(0: exit app, 1: index page).</param>
        /// <param name="payload">Empty constant value, Key value pair data, Getapp constant(APP_GET_DATA_TAB_QA) array form.
        /// <example>
        /// Empty constant value: "" or "EMPTY"
        /// Key value pair data : "{KEY1: 11111, KEY2:2222}"
        /// Getapp constant(APP_GET_DATA_TAB_QA) array form : "{"APP_GET_DATA_TAB_QA", "Hi", "Tizen"}"
        /// </example>
        /// </param>
        /// <param name="callerid">Caller ID.</param>
        /// <returns>
        /// This will return Json string. Refer Quavilor Developers LINK for detailed documentation on response and error codes.
        /// </returns>
        /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        public static string ShowSsoPopup(int type, string payload, string callerid)
        {
            if (payload == null || callerid == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            IntPtr retVal = Interop.Sso.ShowSSOPopup(type, payload, callerid);

            return Common.PtrToStringUtf8(retVal);
        }
    }
}
