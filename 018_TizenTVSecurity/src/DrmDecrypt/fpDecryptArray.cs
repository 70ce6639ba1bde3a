/*
 * Cdecl callback signature handed to SetDrmRealDecryptarray, returning a pointer to a HandleSize
 * result.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.Security.DrmDecrypt
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate HandleSize* fpDecryptArray(int hdrm_context, ref sMsdCipherParam[] pparamarray, int numofparam, void* pextrainfo, uint uextrainfolen);
}
