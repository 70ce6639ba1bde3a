/*
 * Wraps a native audio-control library for a TV's network speakers. The nested Interop classes
 * bind the library's exports, and the public AcmApi class exposes static methods over them.
 * Integer-returning wrappers treat -1 as failure and throw InvalidOperationException; boolean
 * wrappers pass the native answer through unchanged. The list and active-speaker queries work in
 * four steps: allocate unmanaged buffers for the native side to fill, copy each fixed-layout
 * record into an internal_ struct, free the buffer, then decode the NUL-padded byte fields into
 * the public NetSpkInfo and NetSpkListInfo structs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace Tizen.TV.Network.Speaker
{
    /// <summary>
    /// Holds only P/Invoke declarations and the library name; all conversion and error handling
    /// lives in the public AcmApi class below.
    /// </summary>
    internal static class Interop
    {
        /// <summary>
        /// Each declaration binds by EntryPoint, so the C# name can differ from the native export,
        /// for example in letter case.
        /// </summary>
        internal static class AcmApi
        {
            [DllImport(Libraries.AcmApi, EntryPoint = "GetNetSpkSettingMode")]
            internal static extern int GetNetSpkSettingMode();

            [DllImport(Libraries.AcmApi, EntryPoint = "GetMultiroomLinkUIMode")]
            internal static extern int GetMultiroomLinkUIMode();

            [DllImport(Libraries.AcmApi, EntryPoint = "SetMultiroomLinkUIMode")]
            internal static extern int SetMultiroomLinkUIMode(int multiroomUiMode);

            [DllImport(Libraries.AcmApi, EntryPoint = "StartNetSpkTest")]
            internal static extern int StartNetSpkTest(byte[] mac, int ip, int chType, int flag);

            [DllImport(Libraries.AcmApi, EntryPoint = "StopNetSpkTest")]
            internal static extern void StopNetSpkTest(byte[] mac, int ip, int flag);

            [DllImport(Libraries.AcmApi, EntryPoint = "FlagEnableNetworkSpeaker")]
            internal static extern bool FlagEnableNetworkSpeaker();

            [DllImport(Libraries.AcmApi, EntryPoint = "CanEnterMultiroomLinkSettings")]
            internal static extern bool CanEnterMultiroomLinkSettings();

            [DllImport(Libraries.AcmApi, EntryPoint = "CanSelectMultiroomLink")]
            internal static extern bool CanSelectMultiroomLink();

            [DllImport(Libraries.AcmApi, EntryPoint = "PreSelectMultiroomlink")]
            internal static extern bool PreSelectMultiroomlink();

            [DllImport(Libraries.AcmApi, EntryPoint = "CanCancelMultiroomLink")]
            internal static extern bool CanCancelMultiroomLink();

            [DllImport(Libraries.AcmApi, EntryPoint = "DisableSurround")]
            internal static extern int DisableSurround();

            /// <summary>
            /// Binds the same native export as GetNetSpkListInfoArray below. The native side writes
            /// records into the caller's buffer.
            /// </summary>
            [DllImport(Libraries.AcmApi, EntryPoint = "getNetSpkListInfo")]
            internal static extern int GetNetSpkListInfo(IntPtr spkList);

            /// <summary>
            /// GetNetSpkListInfo calls this one; its return value is used as the number of records
            /// written, or -1 on failure.
            /// </summary>
            [DllImport(Libraries.AcmApi, EntryPoint = "getNetSpkListInfo")]
            internal static extern int GetNetSpkListInfoArray(IntPtr spkList);

            /// <summary>
            /// [Out] makes the marshaller copy the native writes back into the managed array; the
            /// wrapper below reads the result as 12-byte records.
            /// </summary>
            [DllImport(Libraries.AcmApi, EntryPoint = "GetNetSpkListInfoArrayOnly")]
            internal static extern int GetNetSpkListInfoArrayOnly([Out] byte[] spkListArrayOnly, out int size);

            /// <summary>
            /// Fills three caller-owned buffers: the group name, the speaker type, and up to
            /// MaxSpeakerCountInGroup speaker records. The return value is the speaker count, or
            /// -1.
            /// </summary>
            [DllImport(Libraries.AcmApi, EntryPoint = "getActiveNetSpkInfo")]
            internal static extern int GetActiveNetSpkInfoArray(IntPtr actviceSpksDisplayName, IntPtr atciveSpksSpeakerType, IntPtr activeSpks);

            [DllImport(Libraries.AcmApi, EntryPoint = "IsSoundbarSupportSoundMode")]
            internal static extern bool IsSoundbarSupportSoundMode(byte[] soundbarMac);

            [DllImport(Libraries.AcmApi, EntryPoint = "SetSoundbarSupportSoundMode")]
            internal static extern void SetSoundbarSupportSoundMode(byte[] mac, int ip, int supportedOrNot);

            [DllImport(Libraries.AcmApi, EntryPoint="GetSoundbarProtocolVersion")]
            internal static extern int GetSoundbarProtocolVersion(byte[] mac, out byte[] soundModeVersion, out int soundModeVersionLen);

            [DllImport(Libraries.AcmApi, EntryPoint="GetSoundbarDeviceInfo")]
            internal static extern int GetSoundbarDeviceInfo(out byte[] soundbarDeviceInfo);

            [DllImport(Libraries.AcmApi, EntryPoint="GetSoundbarSoundMode")]
            internal static extern int GetSoundbarSoundMode(byte[] soundbarDeviceInfo, out byte[] soundModeData);

            [DllImport(Libraries.AcmApi, EntryPoint = "SetSoundbarSoundMode")]
            internal static extern void SetSoundbarSoundMode(byte[] mac, int ip, byte[] data, int len);
        }

        internal static class Libraries
        {
            /// <summary>
            /// Resolved by the platform's library loader on the first call to any of these entry
            /// points.
            /// </summary>
            public const string AcmApi = "libacm-interface-api.so";
        }
    }

    /// <summary>
    /// Only static members do work; the empty constructor creates an instance with no state.
    /// </summary>
    public class AcmApi
    {
        /// <summary>
        /// Byte width of each MAC field; two of them open every speaker record.
        /// </summary>
        public const int SpeakerMacSize = 6;
        /// <summary>
        /// Widths of the NUL-padded text fields in a speaker record. With the two MACs,
        /// 6+6+65+33+73 gives the 183 bytes that internal_NetSpkInfo spans.
        /// </summary>
        public const int MaxSpeakerNameSize = 65;
        public const int MaxSpeakerTypeSize = 3;
        public const int MaxSpeakerModelNameSize = 33;
        public const int MaxSpeakerIconPathSize = 73;
        /// <summary>
        /// Width of the group-name field in a list record and of the buffer GetActiveNetSpkInfo
        /// allocates for it.
        /// </summary>
        public const int MaxSpeakerListNameSize = 128;
        /// <summary>
        /// Sizes the speaker area of a list record (5 × 183 = 915 bytes) and the active-speaker
        /// buffer.
        /// </summary>
        public const int MaxSpeakerCountInGroup = 5;

        /// <summary>
        /// Constructor
        /// </summary>
        public AcmApi()
        {
        }

        /// <summary>
        /// To get network speaker settings mode
        /// </summary>
        /// <returns>Returns the network speaker settings mode on success, otherwise throws an exception.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the operation failed</exception>
        public static int GetNetSpkSystemMode()
        {
            int res = -1;

            res = Interop.AcmApi.GetNetSpkSettingMode();
            // Only -1 counts as failure. Any other value, negative or not, is returned as the
            // mode.
            if (res == -1)
            {
                throw new InvalidOperationException("Normal operation failed");
            }
            return res;
        }

        /// <summary>
        /// To get multiroom link mode
        /// </summary>
        /// <returns>Returns the multiroom link UI mode on success, otherwise throws an exception.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the operation failed</exception>
        public static int GetMultiroomLinkUiMode()
        {
            int res = -1;

            res = Interop.AcmApi.GetMultiroomLinkUIMode();
            // The same -1 sentinel applies; every other value reaches the caller unchanged.
            if (res == -1)
            {
                throw new InvalidOperationException("Normal operation failed");
            }
            return res;
        }

        /// <summary>
        /// To set multiroom link mode
        /// </summary>
        /// <param name="multiroomUiMode">Multiroom link UI mode</param>
        /// <returns>Returns the setting value on success, otherwise throws an exception.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the operation failed</exception>
        public static int SetMultiroomLinkUiMode(int multiroomUiMode)
        {
            int res = -1;

            // The mode is passed through unchecked, and whatever the native side returns other
            // than -1 becomes the result.
            res = Interop.AcmApi.SetMultiroomLinkUIMode(multiroomUiMode);
            if (res == -1)
            {
                throw new InvalidOperationException("Normal operation failed");
            }

            return res;
        }

        /// <summary>
        /// To start testing of Network speaker connection
        /// </summary>
        /// <param name="mac">MAC address of speaker</param>
        /// <param name="ip">IP address of speaker</param>
        /// <param name="ch">Audio Channel</param>
        /// <param name="flag">Flag information </param>
        /// <returns> It returns a value of 0 on success, otherwise throws an exception. </returns>
        /// <exception cref="InvalidOperationException">Thrown when the operation failed</exception>
        public static int StartNetSpkTest(byte[] mac, int ip, int ch, int flag)
        {
            int res = -1;

            // mac and ip reach the native call exactly as given; nothing is validated at this
            // level.
            res = Interop.AcmApi.StartNetSpkTest(mac, ip, ch, flag);
            if (res == -1)
            {
                throw new InvalidOperationException("Normal operation failed");
            }
            return res;
        }

        /// <summary>
        /// to stop testing of Network speaker connection
        /// </summary>
        /// <param name="mac">MAC address of speaker</param>
        /// <param name="ip">IP address of speaker</param>
        /// <param name="flag">Flag information</param>
        /// <returns>0 for OK</returns>
        public static int StopNetSpkTest(byte[] mac, int ip, int flag)
        {
            int res = 0;

            // The native function returns nothing, so this wrapper always returns 0 and cannot
            // report a failed stop.
            Interop.AcmApi.StopNetSpkTest(mac, ip, flag);
            return res;
        }

        /// <summary>
        /// To verify whether network speaker feature is enabled or not
        /// </summary>
        /// <returns>It returns true if the feature is enabled and false otherwise</returns>
        public static bool FlagEnableNetworkSpeaker()
        {
            // Boolean queries like this one and the four below have no failure sentinel; the
            // native answer is returned as is.
            return Interop.AcmApi.FlagEnableNetworkSpeaker();
        }

        /// <summary>
        /// To verify whether multiroom link is supported
        /// </summary>
        /// <returns> It returns true if the flag is supported false otherwise</returns>
        public static bool CanEnterMultiroomLinkSettings()
        {
            return Interop.AcmApi.CanEnterMultiroomLinkSettings();
        }

        /// <summary>
        /// To verify multiroom link is supprted with selected device
        /// </summary>
        /// <returns>It returns true if supported and false otherwise</returns>
        public static bool CanSelectMultiroomLink()
        {
            return Interop.AcmApi.CanSelectMultiroomLink();
        }

        /// <summary>
        /// To pre select the multiroom link
        /// </summary>
        /// <returns>It returns true if preselect is supported and false otherwise</returns>
        public static bool PreSelectMultiroomlink()
        {
            return Interop.AcmApi.PreSelectMultiroomlink();
        }

        /// <summary>
        /// To cancel the multiroom link
        /// </summary>
        /// <returns>It returns true if cancel is supported and false otherwise</returns>
        public static bool CanCancelMultiroomLink()
        {
            return Interop.AcmApi.CanCancelMultiroomLink();
        }

        /// <summary>
        /// To request for disable surround while speaker group.
        /// </summary>
        /// <returns>Returns 0 on success, otherwise throws an exception.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the operation failed</exception>
        public static int DisableSurround()
        {
            int res = Interop.AcmApi.DisableSurround();

            // As in the other int wrappers, only -1 raises the exception.
            if (res == -1)
            {
                throw new InvalidOperationException("Normal operation failed");
            }
            return res;
        }

        /// <summary>
        /// To get the available soundbar list
        /// </summary>
        /// <param name="listCount">List count</param>
        /// <returns>The soundbar list containing AcmAPi.NetSpkListInfo on success, otherwise throws an exception.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the operation failed</exception>
        public unsafe static NetSpkListInfo[] GetNetSpkListInfo(out int listCount)
        {
            // Set first so the out parameter holds -1 until the native count arrives.
            listCount = -1;
            //Create the listInfo Array
            int listInfoSize = Marshal.SizeOf<internal_NetSpkListInfo>() * 50;
            // Room for 50 list records of 1066 bytes each, 53,300 bytes in all, which the native
            // call fills.
            IntPtr listinfo = Marshal.AllocHGlobal(listInfoSize);
            // The return value is both the error signal (-1) and the number of records written.
            listCount = Interop.AcmApi.GetNetSpkListInfoArray(listinfo);
            if (listCount == -1)
            {
                throw new InvalidOperationException("Normal operation failed");
            }

            //Get from unmanaged to managed memory
            internal_NetSpkListInfo[] intspklistInfo = new internal_NetSpkListInfo[listCount];
            // Records lie back to back, so record i starts at base + i × 1066; record 2, for
            // example, starts at byte 2132.
            for (int i = 0; i < listCount; i++)
            {
                IntPtr recordPtr = new System.IntPtr(listinfo.ToInt64() + (Marshal.SizeOf<internal_NetSpkListInfo>() * i));
                // PtrToStructure copies the record's bytes, fixed buffers included, into a managed
                // struct, so nothing below points into the unmanaged buffer.
                intspklistInfo[i] = Marshal.PtrToStructure<internal_NetSpkListInfo>(recordPtr);
            }

            // Freed only after every record has been copied out; the conversion below reads solely
            // from intspklistInfo.
            Marshal.FreeHGlobal(listinfo);

            //Convert the internal_NetSpkListInfo to NetSpkListInfo
            NetSpkListInfo[] spklistinfo = new NetSpkListInfo[listCount];
            // Stride between speaker records inside the flat m_SpeakerList byte area.
            int spkInfoSize = Marshal.SizeOf<NetSpkInfo>();
            for (int i = 0; i < listCount; i++)
            {
                byte[] buffer = new byte[MaxSpeakerListNameSize];
                // fixed pins the struct's inline buffer to get a pointer; the 128 bytes are copied
                // into a managed array for decoding.
                fixed (byte* fixedBuffer = intspklistInfo[i].m_strListName)
                {
                    for (int j = 0; j < MaxSpeakerListNameSize; j++)
                    {
                        buffer[j] = *(fixedBuffer + j);
                    }
                }
                // StreamReader decodes as UTF-8 by default. Splitting at '\0' keeps the text
                // before the first terminator, so "Living\0\0…" becomes "Living"; with no NUL the
                // whole 128 bytes are decoded.
                StreamReader reader = new StreamReader(new System.IO.MemoryStream(buffer));
                spklistinfo[i].m_strListName = reader.ReadToEnd().Split('\0')[0];

                byte[] speakerType = new byte[MaxSpeakerTypeSize];
                // The speaker-type field is three bytes wide and is read the same way as the list
                // name.
                fixed (byte* fixedSpeakerType = intspklistInfo[i].m_strSpeakerType)
                {
                    for (int j = 0; j < MaxSpeakerTypeSize; j++)
                    {
                        speakerType[j] = *(fixedSpeakerType + j);
                    }
                }

                StreamReader speakerTypeReader = new StreamReader(new System.IO.MemoryStream(speakerType));
                spklistinfo[i].m_strSpeakerType = speakerTypeReader.ReadToEnd();

                // Numeric fields map one to one between the internal and public structs.
                spklistinfo[i].m_nID = intspklistInfo[i].m_nID;
                spklistinfo[i].m_nSelected = intspklistInfo[i].m_nSelected;
                spklistinfo[i].m_nUpdate = intspklistInfo[i].m_nUpdate;
                spklistinfo[i].m_nType = intspklistInfo[i].m_nType;
                spklistinfo[i].m_nSpeakerCount = intspklistInfo[i].m_nSpeakerCount;
                // Sized by the native speaker count, so only populated slots get entries.
                spklistinfo[i].m_SpeakerList = new NetSpkInfo[spklistinfo[i].m_nSpeakerCount];

                // Inside the pinned area, speaker j starts at j × spkInfoSize. Its fields sit at
                // these offsets: MAC 0, P2P MAC 6, name 12, model name 77, icon path 110.
                fixed (byte* fixedSpkList = intspklistInfo[i].m_SpeakerList)
                {
                    for (int j = 0; j < spklistinfo[i].m_nSpeakerCount; j++)
                    {
                        // The array element lives in movable managed memory, so it is pinned to
                        // write its inline MAC buffer in place.
                        fixed (byte* fixedMac = spklistinfo[i].m_SpeakerList[j].m_strMac)
                        {
                            for (int k = 0; k < SpeakerMacSize; k++)
                            {
                                *(fixedMac + k) = *(fixedSpkList + (j * spkInfoSize + k));
                            }
                        }

                        // The P2P MAC follows the first MAC, at offset 6 within the record.
                        fixed (byte* fixedP2pMac = spklistinfo[i].m_SpeakerList[j].m_strP2pMac)
                        {
                            for (int k = 0; k < SpeakerMacSize; k++)
                            {
                                *(fixedP2pMac + k) = *(fixedSpkList + (j * spkInfoSize + SpeakerMacSize + k));
                            }
                        }

                        // Name bytes start after both MACs, at offset 12; for speaker 1 that is
                        // spkInfoSize + 12.
                        byte[] nameBuffer = new byte[MaxSpeakerNameSize];
                        for (int l = 0; l < MaxSpeakerNameSize; l++)
                        {
                            // Reads straight from the pinned list buffer; no intermediate copy of
                            // the record is made.
                            nameBuffer[l] = *(fixedSpkList + j * spkInfoSize + 2 * SpeakerMacSize + l);
                        }

                        System.IO.StreamReader namereader = new StreamReader(new System.IO.MemoryStream(nameBuffer));
                        // Decoding and trimming at the first NUL work as for the list name above.
                        spklistinfo[i].m_SpeakerList[j].m_strName = namereader.ReadToEnd().Split('\0')[0];

                        // Model name starts at 12 + 65 = 77 within the record.
                        byte[] modelNameBuffer = new byte[MaxSpeakerModelNameSize];
                        for (int l = 0; l < MaxSpeakerModelNameSize; l++)
                        {
                            modelNameBuffer[l] = *(fixedSpkList + j * spkInfoSize + 2 * SpeakerMacSize + MaxSpeakerNameSize + l);
                        }

                        System.IO.StreamReader modelReader = new StreamReader(new System.IO.MemoryStream(modelNameBuffer));
                        spklistinfo[i].m_SpeakerList[j].m_strModelName = modelReader.ReadToEnd().Split('\0')[0];

                        // Icon path starts at 77 + 33 = 110 and runs the last 73 bytes of the
                        // 183-byte record.
                        byte[] iconPath = new byte[MaxSpeakerIconPathSize];
                        for (int l = 0; l < MaxSpeakerIconPathSize; l++)
                        {
                            iconPath[l] = *(fixedSpkList + (j * spkInfoSize + 2 * SpeakerMacSize + MaxSpeakerNameSize + MaxSpeakerModelNameSize + l));

                        }

                        System.IO.StreamReader iconReader = new StreamReader(new System.IO.MemoryStream(iconPath));
                        spklistinfo[i].m_SpeakerList[j].m_strIconPath = iconReader.ReadToEnd().Split('\0')[0];
                        // Logs each decoded speaker to standard output as name::model::icon.
                        System.Console.WriteLine(spklistinfo[i].m_SpeakerList[j].m_strName + "::" + spklistinfo[i].m_SpeakerList[j].m_strModelName + "::" + spklistinfo[i].m_SpeakerList[j].m_strIconPath);
                    }
                }
                // Logs each group's name, type and numeric fields after its speakers.
                System.Console.Write("{0}:{1}:", spklistinfo[i].m_strListName, spklistinfo[i].m_strSpeakerType);
                System.Console.Write(": {0}, {1}, {2}, {3},\n", spklistinfo[i].m_nID, spklistinfo[i].m_nSelected, spklistinfo[i].m_nType, spklistinfo[i].m_nSpeakerCount);
            }

            // End convert internal_NetSpkListInfo to NetSpkListInfo
            return spklistinfo;
        }

        /// <summary>
        /// To get the active network speaker info
        /// </summary>
        /// <param name="groupName">Active group name</param>
        /// <param name="speakerType">Active speaker type</param>
        /// <param name="speakerCount">Active speaker count</param>
        /// <returns>The active network speaker info array on success, otherwise throws an exception.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the operation failed</exception>
        public unsafe static NetSpkInfo[] GetActiveNetSpkInfo(out string groupName, out string speakerType, out int speakerCount)
        {
            // Unmanaged buffers of 128, 3 and 5 × 183 = 915 bytes, one for each output the native
            // call writes.
            IntPtr groupNamePtr = Marshal.AllocHGlobal(MaxSpeakerListNameSize);
            IntPtr speakerTypePtr = Marshal.AllocHGlobal(MaxSpeakerTypeSize);
            IntPtr speakerInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf<internal_NetSpkInfo>() * MaxSpeakerCountInGroup);

            // -1 signals failure; any other value is the number of speaker records written.
            speakerCount = Interop.AcmApi.GetActiveNetSpkInfoArray(groupNamePtr, speakerTypePtr, speakerInfoPtr);
            if (speakerCount == -1)
            {
                throw new InvalidOperationException("Normal operation failed");
            }

            // Each 183-byte record is copied out by the same stride arithmetic as in
            // GetNetSpkListInfo.
            internal_NetSpkInfo[] intspkInfo = new internal_NetSpkInfo[speakerCount];
            for (int i = 0; i < speakerCount; i++)
            {
                intspkInfo[i] = Marshal.PtrToStructure<internal_NetSpkInfo>(new System.IntPtr(speakerInfoPtr.ToInt64() + i * Marshal.SizeOf<internal_NetSpkInfo>()));
            }

            // The speaker buffer can go now, but the name and type buffers are still read below,
            // so their release waits until the strings are built.
            Marshal.FreeHGlobal(speakerInfoPtr);

            // Without a length, PtrToStringAnsi reads up to the first NUL, so the group name
            // depends on the native side writing a terminator within the 128 bytes.
            groupName = Marshal.PtrToStringAnsi(groupNamePtr);
            // With a length, exactly three bytes are read and the result is cut at the first NUL;
            // bytes 'A','B',0 give "AB".
            speakerType = Marshal.PtrToStringAnsi(speakerTypePtr, MaxSpeakerTypeSize).Split('\0')[0];

            Marshal.FreeHGlobal(groupNamePtr);
            Marshal.FreeHGlobal(speakerTypePtr);

            NetSpkInfo[] spkInfoArray = new NetSpkInfo[speakerCount];
            for (int i = 0; i < speakerCount; i++)
            {
                // Both inline buffers are pinned so their pointers can go to ByteArrayPointerCopy,
                // which copies the six MAC bytes.
                fixed (byte* strMac = intspkInfo[i].m_strMac, dst = spkInfoArray[i].m_strMac)
                {
                    ByteArrayPointerCopy(strMac, 0 /* source index */, dst, 0 /* target index */, SpeakerMacSize);
                }

                // The P2P MAC is copied the same way, also six bytes.
                fixed (byte* strP2pMac = intspkInfo[i].m_strP2pMac, dst = spkInfoArray[i].m_strP2pMac)
                {
                    ByteArrayPointerCopy(strP2pMac, 0, dst, 0, SpeakerMacSize);
                }

                // The text fields are copied out and trimmed at the first NUL, as in
                // GetNetSpkListInfo.
                byte[] buffer = new byte[MaxSpeakerNameSize];
                fixed (byte* strName = intspkInfo[i].m_strName)
                {
                    for (int k = 0; k < MaxSpeakerNameSize; k++)
                    {
                        buffer[k] = *(strName + k);
                    }
                }
                StreamReader nameReader = new StreamReader(new System.IO.MemoryStream(buffer));
                // The name is decoded as UTF-8 up to the first NUL.
                spkInfoArray[i].m_strName = nameReader.ReadToEnd().Split('\0')[0];

                byte[] mdlBuffer = new byte[MaxSpeakerModelNameSize];
                fixed (byte* strModelName = intspkInfo[i].m_strModelName)
                {
                    for (int k = 0; k < MaxSpeakerModelNameSize; k++)
                    {
                        mdlBuffer[k] = *(strModelName + k);
                    }
                }
                StreamReader modelReader = new StreamReader(new System.IO.MemoryStream(mdlBuffer));
                // The model name is decoded and trimmed the same way as the name.
                spkInfoArray[i].m_strModelName = modelReader.ReadToEnd().Split('\0')[0];

                byte[] iconPathBuffer = new byte[MaxSpeakerIconPathSize];
                fixed (byte* strIconPath = intspkInfo[i].m_strIconPath)
                {
                    for (int k = 0; k < MaxSpeakerIconPathSize; k++)
                    {
                        iconPathBuffer[k] = *(strIconPath + k);
                    }
                }
                StreamReader iconPathReader = new StreamReader(new System.IO.MemoryStream(iconPathBuffer));
                // The icon path is decoded and trimmed the same way as the name.
                spkInfoArray[i].m_strIconPath = iconPathReader.ReadToEnd().Split('\0')[0];
            }

            return spkInfoArray;
        }

        /// <summary>
        /// Public speaker record: raw MAC bytes plus managed strings. In this class its string
        /// fields are filled by hand, not through marshalling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NetSpkInfo
        {
            /// <summary>
            /// Fixed buffers keep the MAC bytes inline in the struct, which is why filling them
            /// needs pinning.
            /// </summary>
            public unsafe fixed byte m_strMac[AcmApi.SpeakerMacSize];
            public unsafe fixed byte m_strP2pMac[AcmApi.SpeakerMacSize];
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxSpeakerNameSize)]
            public string m_strName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxSpeakerModelNameSize)]
            public string m_strModelName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxSpeakerIconPathSize)]
            public string m_strIconPath;
        }

        /// <summary>
        /// Public group record: the native numeric fields, decoded strings, and a speaker array
        /// sized to the reported count.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NetSpkListInfo
        {
            public int m_nID;
            public int m_nSelected;
            public int m_nUpdate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxSpeakerListNameSize)]
            public string m_strListName;
            public int m_nType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxSpeakerTypeSize)]
            public string m_strSpeakerType;
            public Int32 m_nSpeakerCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxSpeakerCountInGroup)]
            public NetSpkInfo[] m_SpeakerList;
        };

        /// <summary>
        /// Mirrors one native speaker record byte for byte: 183 bytes with fields back to back and
        /// no padding.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = SpeakerMacSize + SpeakerMacSize + MaxSpeakerNameSize + MaxSpeakerModelNameSize + MaxSpeakerIconPathSize)]
        public unsafe struct internal_NetSpkInfo
        {
            [FieldOffset(0)]
            public fixed byte m_strMac[AcmApi.SpeakerMacSize];
            [FieldOffset(AcmApi.SpeakerMacSize)]
            public fixed byte m_strP2pMac[AcmApi.SpeakerMacSize];
            [FieldOffset(AcmApi.SpeakerMacSize * 2)]
            public fixed byte m_strName[MaxSpeakerNameSize];
            [FieldOffset(AcmApi.SpeakerMacSize * 2 + MaxSpeakerNameSize)]
            public fixed byte m_strModelName[MaxSpeakerModelNameSize];
            [FieldOffset(AcmApi.SpeakerMacSize * 2 + MaxSpeakerNameSize + MaxSpeakerModelNameSize)]
            public fixed byte m_strIconPath[MaxSpeakerIconPathSize];
        };

        /// <summary>
        /// Mirrors one native group record: 4+4+4+128+4+3+4+915 = 1066 bytes. The 183 is the size
        /// of one speaker slot.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 4 + 4 + 4 + MaxSpeakerListNameSize + 4 + MaxSpeakerTypeSize + 4 + (183 * MaxSpeakerCountInGroup))]
        public unsafe struct internal_NetSpkListInfo
        {
            [FieldOffset(0)]
            public int m_nID;
            [FieldOffset(4)]
            public int m_nSelected;
            [FieldOffset(8)]
            public int m_nUpdate;
            /// <summary>
            /// The name follows the three ints at offset 12. The fields after it are placed by
            /// hand: 140 = 12 + 128, 144 = 140 + 4, 147 = 144 + 3.
            /// </summary>
            [FieldOffset(12)]
            public fixed byte m_strListName[MaxSpeakerListNameSize];
            [FieldOffset(140)]
            public int m_nType;
            [FieldOffset(144)]
            public fixed byte m_strSpeakerType[MaxSpeakerTypeSize];
            /// <summary>
            /// Offset 147 follows the three-byte type directly; no alignment padding is inserted.
            /// </summary>
            [FieldOffset(147)]
            public int m_nSpeakerCount;
            /// <summary>
            /// Five 183-byte speaker slots, each laid out like internal_NetSpkInfo, start at 151 =
            /// 147 + 4.
            /// </summary>
            [FieldOffset(151)]
            public fixed byte m_SpeakerList[183 * MaxSpeakerCountInGroup];
        };

        /// <summary>
        /// To get the available soundbar list
        /// </summary>
        /// <param name="speakerList">Available soundbar list</param>
        /// <param name="number">Number of available soundbar</param>
        /// <returns>Returns the available soundbar list on success, otherwise throws an exception.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the operation failed</exception>
        public static int GetNetSpkListInfoArrayOnly(ref NetSpkListInfo[] speakerList, out int number)
        {
            int res = -1;

            // 2000 bytes, enough for 166 whole 12-byte records.
            byte[] buffer = new byte[4 * 500]; //4bytes * 500

            // number comes from the native side, but the loop below is driven by the return value.
            res = Interop.AcmApi.GetNetSpkListInfoArrayOnly(buffer, out number);
            if (res == -1)
            {
                throw new InvalidOperationException("Normal operation failed");
            }

            // The caller must supply speakerList with at least res elements. Only the three
            // numeric fields are written; the other fields keep their previous values.
            for (int i = 0; i < res; i++)
            {
                // Record i holds three ints at 12i, 12i+4 and 12i+8; for i = 2 that is 24, 28 and
                // 32. BitConverter reads them in host byte order.
                speakerList[i].m_nID = BitConverter.ToInt32(buffer, i * 12);
                speakerList[i].m_nSelected = BitConverter.ToInt32(buffer, i * 12 + 4);
                speakerList[i].m_nUpdate = BitConverter.ToInt32(buffer, i * 12 + 8);
                Console.WriteLine("");
            }
            return res;
        }

        /// <summary>
        /// Validates the arguments, then copies count bytes one at a time; a count of 0 copies
        /// nothing.
        /// </summary>
        private static unsafe void ByteArrayCopy(byte[] source, int sourceOffset, byte[] target, int targetOffset, int count)
        {
            if (source == null || target == null)
                throw new ArgumentException();
            if (sourceOffset < 0 || targetOffset < 0 || count < 0)
                throw new ArgumentException();
            // Subtracting instead of adding offset and count avoids int overflow. With length 10,
            // offset 8 and count 3, 10 − 8 < 3 throws.
            if (source.Length - sourceOffset < count || target.Length - targetOffset < count)
                throw new ArgumentException();

            // Both arrays are pinned for the whole loop so the pointers stay valid.
            fixed (byte* srcBuf = source, targetBuf = target)
            {
                byte* pSrcBuf = srcBuf + sourceOffset;
                byte* pTargetBuf = targetBuf + targetOffset;
                for (int i = 0; i < count; ++i)
                {
                    *(pTargetBuf++) = *(pSrcBuf++);
                }
            }
        }

        /// <summary>
        /// Takes raw pointers, so lengths cannot be checked here. The caller must ensure count
        /// bytes are valid at both addresses, as GetActiveNetSpkInfo does with the six-byte MAC
        /// buffers.
        /// </summary>
        private static unsafe void ByteArrayPointerCopy(byte* source, int sourceOffset, byte* target, int targetOffset, int count)
        {
            if (source == null || target == null)
                throw new ArgumentException();
            if (sourceOffset < 0 || targetOffset < 0 || count < 0)
                throw new ArgumentException();

            byte* pSrcBuf = source + sourceOffset;
            byte* pTargetBuf = target + targetOffset;
            for (int i = 0; i < count; ++i)
            {
                // This check fires only if pointer arithmetic lands exactly on address zero.
                if (pSrcBuf == null || pTargetBuf == null)
                    throw new ArgumentException();
                *(pTargetBuf++) = *(pSrcBuf++);
            }
        }
    }


}
