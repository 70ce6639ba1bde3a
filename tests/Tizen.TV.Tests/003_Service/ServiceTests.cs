/*
 * Checks the billing and SSO service calls: a purchase answer that echoes the app id and item type
 * with paid false, SSO reporting not logged in, a popup answer that echoes the caller and says
 * refused, and ArgumentNullException for null arguments.
 */
using System;
using Tizen.TV.Service.Billing;
using Tizen.TV.Service.Sso;
using Xunit;

namespace Tizen.TV.Tests.Seal
{
    [Collection("StandIn")]
    public class ServiceTests
    {
        [Fact]
        public void BuyItemIsRefused()
        {
            // The answer is read as JSON text that echoes appId and itemType.
            string answer = SealBilling.BuyItem("app.one", "consumable", "{}");
            Assert.Contains("\"appId\":\"app.one\"", answer);
            Assert.Contains("\"itemType\":\"consumable\"", answer);
            Assert.Contains("\"paid\":false", answer);
        }

        [Fact]
        public void SsoAnswersNotSignedIn()
        {
            Assert.Contains("notLoggedIn", SealSso.GetSsoLoginState());
            Assert.Contains("notLoggedIn", SealSso.GetSsoLoginInfo());
            // The popup answer echoes the caller id and says refused.
            string popup = SealSso.ShowSsoPopup(1, "EMPTY", "caller.x");
            Assert.Contains("\"callerId\":\"caller.x\"", popup);
            Assert.Contains("refused", popup);
        }

        [Fact]
        public void NullArgumentsThrow()
        {
            // A null item type or a null caller id throws.
            Assert.Throws<ArgumentNullException>(() => SealBilling.BuyItem("a", null, "d"));
            Assert.Throws<ArgumentNullException>(() => SealSso.ShowSsoPopup(0, "p", null));
        }
    }
}
