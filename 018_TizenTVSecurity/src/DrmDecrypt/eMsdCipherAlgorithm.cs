/*
 * Cipher choices for sMsdCipherParam.algorithm, each with an explicit int value.
 */
namespace Tizen.TV.Security.DrmDecrypt
{
    public enum eMsdCipherAlgorithm : int
    {
        MSD_RC4            = 0,
        MSD_AES128_CTR     = 1,
        MSD_AES128_CBC     = 2,
        MSD_AES128_CBC_PKCS5 = 3,
    };
}
