/*
 * Checks the return codes of three security wrappers. AppDrm license install refuses input it
 * cannot verify, SecureStorage lets a secret be deleted only with the credentials that wrote it,
 * and DrmDecrypt registers and removes a decrypt callback per id and releases handles.
 */
using System.Text;
using Tizen.TV.Security.DrmDecrypt;
using Tizen.TV.Security.SecureStorage;
using Xunit;

namespace Tizen.TV.Tests.Security
{
    [Collection("StandIn")]
    public unsafe class SecurityTests
    {
        [Fact]
        public void LicenceInstallRefusesWhatItCannotVerify()
        {
            // Codes as the tests pin them: -1 for an empty license name, -2 for a null response or
            // a length that doesn't match ("response" has 8 characters, 7 is refused), and -3 when
            // the input is well formed but can't be verified.
            Assert.Equal(-3, Tizen.TV.Security.AppDrm.API.InstallLicense("app.lic", "response", 8, null));
            Assert.Equal(-1, Tizen.TV.Security.AppDrm.API.InstallLicense("", "response", 8, null));
            Assert.Equal(-2, Tizen.TV.Security.AppDrm.API.InstallLicense("app.lic", null, 0, null));
            Assert.Equal(-2, Tizen.TV.Security.AppDrm.API.InstallLicense("app.lic", "response", 7, null));
        }

        [Fact]
        public void SecretIsDeletedOnlyWithItsCredentials()
        {
            // The two credentials differ only in their first value, 7 against 8.
            Credentials own = new Credentials(), other = new Credentials();
            // InitCredentials fills the struct by ref: the first value lands in module_id and the
            // third in UUID2.
            Assert.Equal(0, Tizen.TV.Security.SecureStorage.API.InitCredentials(ref own, 7, 11, 12, 1, 0));
            Assert.Equal(7u, own.module_id);
            Assert.Equal(12ul, own.UUID2);
            Tizen.TV.Security.SecureStorage.API.InitCredentials(ref other, 8, 11, 12, 1, 0);

            Assert.Equal(0, Tizen.TV.Security.SecureStorage.API.Write(Encoding.UTF8.GetBytes("pin"), "secret", own));
            // The other credentials cannot delete the secret, the owner can delete it once, and a
            // second delete fails because the secret is gone.
            Assert.NotEqual(0, Tizen.TV.Security.SecureStorage.API.Delete("secret", other));
            Assert.Equal(0, Tizen.TV.Security.SecureStorage.API.Delete("secret", own));
            Assert.NotEqual(0, Tizen.TV.Security.SecureStorage.API.Delete("secret", own));
        }

        [Fact]
        public void HookAndUnhookDecryptAndReleaseHandle()
        {
            // The callback only returns null; the test checks only that it can be registered under
            // id 5 and removed again.
            fpDecryptArray decrypt = (int ctx, ref sMsdCipherParam[] p, int n, void* extra, uint len) => null;
            Assert.Equal(0, Tizen.TV.Security.DrmDecrypt.API.SetDrmRealDecryptarray(5, decrypt));
            Assert.Equal(0, Tizen.TV.Security.DrmDecrypt.API.UnsetDrmRealDecryptarray(5));
            // Unsetting a second time fails because the first call already removed the callback
            // for id 5.
            Assert.NotEqual(0, Tizen.TV.Security.DrmDecrypt.API.UnsetDrmRealDecryptarray(5));

            Assert.Equal(0, Tizen.TV.Security.DrmDecrypt.API.ReleaseHandle(new HandleSize { handle = 3, size = 16 }));
            // A default HandleSize, with zero handle and size, is rejected.
            Assert.NotEqual(0, Tizen.TV.Security.DrmDecrypt.API.ReleaseHandle(new HandleSize()));
        }
    }
}
