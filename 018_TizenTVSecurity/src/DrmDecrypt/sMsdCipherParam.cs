/*
 * Sequential, 8-byte-packed parameters for one decrypt call: algorithm, format and phase, then the
 * key id, input, output and IV arrays, each paired with a length, and two raw pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Security.DrmDecrypt
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct sMsdCipherParam
    {
        public eMsdCipherAlgorithm algorithm;
        public eMsdMediaFormat format;
        public eMsdCipherPhase phase;
        public bool buseoutbuf;
        public byte[] pkid;
        public uint ukidlen;
        public byte[] pdata;
        public uint udatalen;
        public byte[] poutbuf;
        public uint uoutbuflen;
        public Byte[] piv;
        public uint uivlen;
        public IntPtr psubdata;
        public IntPtr psplitoffsets;
    };
}
