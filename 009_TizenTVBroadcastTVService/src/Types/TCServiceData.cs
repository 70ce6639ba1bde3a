/*
 * Holds one channel's properties as values keyed by a short tag in a sorted map, and exposes typed
 * get/set pairs that only convert around the shared Set and Get. It writes that map to a nested
 * tree of headers and length-prefixed nodes, and reads the same layout back. Serialize stores the
 * caller's serializer and emits the tree, backfilling every length once the items are written.
 * Deserialize stores the caller's deserializer and refills the map from the stream. Both stored
 * objects are disposed along with this instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Core;
using static Tizen.TV.Broadcast.TVService.Core.Formatter;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TCServiceData : IDisposable, ISpecialMarshal
    {
        /// <summary>
        /// Tags of the wrapper nodes written around the item map; the item tags themselves are
        /// EServiceDataTag values.
        /// </summary>
        public enum Tag
        {
            TAG_TREE = 0X00,
            TAG_TREE_SIZE = 0X01,
            TAG_TREE_DATA = 0X02,
            TAG_FAVORITES = 0X03
        };

        /// <summary>
        /// Property values keyed by the numeric EServiceDataTag value. The map is sorted, so items
        /// are written in ascending tag order. Bools are kept as a 0/1 Int32; every other value is
        /// kept as given.
        /// </summary>
        private SortedDictionary<short, object> dir;

        /// <summary>
        /// Set only by Serialize and Deserialize from the caller's object, and disposed by Dispose,
        /// so this instance takes over ownership of whatever it was given.
        /// </summary>
        private Serializer serializer;
        private Deserializer deserializer;

        private bool disposed = false;

        public TCServiceData()
        {
            dir = new SortedDictionary<short, Object>();
            serializer = null;
            deserializer = null;
        }

        public TCServiceData(TCServiceData that)
        {
            dir = new SortedDictionary<short, object>(that.dir);
            serializer = new Serializer(that.serializer);
            deserializer = new Deserializer(that.deserializer);
        }

        /// <summary>
        /// Runs at most once because of the disposed flag. The map is released only on the explicit
        /// path, while the serializer and deserializer are disposed on the finalizer path as well.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            // If disposing equals true, dispose all managed 
            // and unmanaged resources.
            if (disposing)
            {
                // Dispose managed resources.
                if (dir != null)
                {
                    dir.Clear();
                    dir = null;
                }
            }

            if (serializer != null)
            {
                Logger.Info("Dispose TCServiceData's serializer");
                serializer.Dispose();
                serializer = null;
            }

            if (deserializer != null)
            {
                Logger.Info("Dispose TCServiceData's deserializer");
                deserializer.Dispose();
                deserializer = null;
            }

            disposed = true;
        }

        // Use C# destructor syntax for finalization code.
        ~TCServiceData()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A bool is stored through Convert.ToInt32, so true becomes 1 and false 0, matching the
        /// int that a fixed leaf reads back. A later Set on the same tag replaces the earlier
        /// value. data must be non-null because GetType is called on it.
        /// </summary>
        public void Set(EServiceDataTag tag, object data)
        {
            Type type = data.GetType();
            if (type.Equals(typeof(bool)))
            {
                dir[(short)tag] = Convert.ToInt32(data);
            }
            else
            {
                dir[(short)tag] = data;
            }

        }

        /// <summary>
        /// Returns the boxed int -1 when the tag is absent, so getters do not throw for a missing
        /// tag. GetChannelNumber then yields -1, GetServiceName yields "-1", and an enum getter
        /// yields the enum value -1.
        /// </summary>
        public object Get(EServiceDataTag tag)
        {
            foreach (short key in dir.Keys)
            {
                if (key == (short)tag)
                    return dir[key];
            }
            return -1;
        }

        public EChannelType GetChannelType()
        {
            // Values read back from a fixed leaf are Int32, so Enum.ToObject turns the stored int
            // into the enum here.
            return (EChannelType)Enum.ToObject(typeof(EChannelType), this.Get(EServiceDataTag.CHANNEL_TYPE));
        }

        public void SetChannelType(EChannelType type)
        {
            this.Set(EServiceDataTag.CHANNEL_TYPE, type);
        }

        public int GetChannelNumber()
        {
            return Convert.ToInt32(this.Get(EServiceDataTag.CHANNEL_NUMBER));
        }

        public void SetChannelNumber(int number)
        {
            this.Set(EServiceDataTag.CHANNEL_NUMBER, number);
        }

        public EServiceProfile GetServiceProfile()
        {
            return (EServiceProfile)Enum.ToObject(typeof(EServiceProfile), this.Get(EServiceDataTag.SERVICE_PROFILE));
        }

        public void SetServiceProfile(EServiceProfile profile)
        {
            this.Set(EServiceDataTag.SERVICE_PROFILE, profile);
        }

        public int GetFrequency()
        {
            return Convert.ToInt32(this.Get(EServiceDataTag.FREQUENCY));
        }

        public void SetFrequency(int frequency)
        {
            this.Set(EServiceDataTag.FREQUENCY, frequency);
        }

        public EBandwidth GetBandwidth()
        {
            return (EBandwidth)Enum.ToObject(typeof(EBandwidth), this.Get(EServiceDataTag.BANDWIDTH));
        }

        public void SetBandwidth(EBandwidth Bandwidth)
        {
            this.Set(EServiceDataTag.BANDWIDTH, Bandwidth);
        }

        public EModulation GetModulation()
        {
            return (EModulation)Enum.ToObject(typeof(EModulation), this.Get(EServiceDataTag.MODULATION));
        }

        /// <summary>
        /// This overload stores the value under MODULATION; the argument type selects it among the
        /// SetBandwidth overloads.
        /// </summary>
        public void SetBandwidth(EModulation Modulation)
        {
            this.Set(EServiceDataTag.MODULATION, Modulation);
        }

        public bool GetDigital()
        {
            return Convert.ToBoolean(this.Get(EServiceDataTag.DIGITAL));
        }

        /// <summary>
        /// Stores the value under DIGITAL, where Set turns it into 1 or 0.
        /// </summary>
        public void SetBandwidth(bool bDigital)
        {
            this.Set(EServiceDataTag.DIGITAL, bDigital);
        }

        public ulong GetServiceId()
        {
            // Converts to Int64 and then casts to ulong, so an absent tag (-1) comes back as
            // ulong.MaxValue.
            return (ulong)Convert.ToInt64(this.Get(EServiceDataTag.SERVICE_ID));
        }

        public void SetServiceId(ulong serviceid)
        {
            this.Set(EServiceDataTag.SERVICE_ID, serviceid);
        }

        public int GetMajor()
        {
            return Convert.ToInt32(this.Get(EServiceDataTag.MAJOR));
        }

        public void SetMajor(ushort major)
        {
            this.Set(EServiceDataTag.MAJOR, major);
        }

        public int GetMinor()
        {
            return Convert.ToInt32(this.Get(EServiceDataTag.MINOR));
        }

        public void SetMinor(int minor)
        {
            this.Set(EServiceDataTag.MINOR, minor);
        }

        public int GetProgramNumber()
        {
            return Convert.ToInt32(this.Get(EServiceDataTag.PROGRAM_NUMBER));
        }

        public void SetProgramNumber(int ProgramNumber)
        {
            this.Set(EServiceDataTag.PROGRAM_NUMBER, ProgramNumber);
        }

        public string GetServiceName()
        {
            return this.Get(EServiceDataTag.SERVICE_NAME).ToString();
        }

        public void SetServiceName(string ServiceName)
        {
            this.Set(EServiceDataTag.SERVICE_NAME, ServiceName);
        }

        public int GetServiceType()
        {
            return Convert.ToInt32(this.Get(EServiceDataTag.SERVICE_TYPE));
        }

        /// <summary>
        /// Stores the value under SERVICE_TYPE; the int argument selects it over the string
        /// SetServiceName.
        /// </summary>
        public void SetServiceName(int ServiceType)
        {
            this.Set(EServiceDataTag.SERVICE_TYPE, ServiceType);
        }

        public ELockedMode GetLockMode()
        {
            return (ELockedMode)Enum.ToObject(typeof(ELockedMode), this.Get(EServiceDataTag.LOCKED_MODE));
        }

        public void SetLockMode(ELockedMode Lockmode)
        {
            this.Set(EServiceDataTag.LOCKED_MODE, Lockmode);
        }

        /// <summary>
        /// Chooses the node kind from the value's runtime type. Int32 and enums become fixed leaves
        /// that hold the value only. Int64 and strings become variable leaves, each preceded by a
        /// byte length. A Byte is widened to Int32 and written as a fixed leaf. Any other type is
        /// only logged, so its tag is missing from the output.
        /// </summary>
        private void WriteItem(DictionaryEntry entry)
        {
            Type t = entry.Value.GetType();
            if (t.Name.Equals("Int32") || t.IsEnum)
            {
                serializer.WriteHeader(TreeNodeType.LEAF_FIXED, new TagAttribute((short)entry.Key));
                serializer.WriteStructedObject(entry.Value);
            }
            else if (t.Name.Equals("Int64") || t.Name.Equals("UInt64"))
            {
                serializer.WriteHeader(TreeNodeType.LEAF_VAR, new TagAttribute((short)entry.Key));
                // An explicit length of 8 bytes comes before the 64-bit value.
                serializer.WriteStructedObject(8);
                serializer.WriteStructedObject(entry.Value);
            }
            else if (t.Equals(typeof(string)))
            {
                serializer.WriteHeader(TreeNodeType.LEAF_VAR, new TagAttribute((short)entry.Key));
                int streamPos = serializer.GetStreamPosition();
                // Reserves 4 bytes for the length, which is unknown until the string has been
                // written.
                serializer.WriteDummyLength();
                serializer.WriteStringUTF16(entry.Value as string);
                // The backfilled length counts the bytes after the 4-byte length field. For
                // example, with the field at 100 and the string ending the stream at 114, the
                // length is 114 - 100 - 4 = 10.
                serializer.Writelenth(streamPos, serializer.GetStreamLength() - streamPos - 4/* for streamPos */);
            }
            else if (t.Name.Equals("StringUTF8Wrapper"))
            {
                serializer.WriteHeader(TreeNodeType.LEAF_VAR, new TagAttribute((short)entry.Key));
                int streamPos = serializer.GetStreamPosition();
                serializer.WriteDummyLength();
                serializer.WriteStringUTF8((entry.Value as StringUTF8Wrapper).Str);
                serializer.Writelenth(streamPos, serializer.GetStreamLength() - streamPos - 4/* for streamPos */);
            }
            else if (t.Name.Equals("Byte") || t.Name.Equals("UInt16"))
            {
                serializer.WriteHeader(TreeNodeType.LEAF_FIXED, new TagAttribute((short)entry.Key));
                serializer.WriteStructedObject(Convert.ToInt32(entry.Value));
            }
            else
            {
                String str = String.Format("#######ERROR WriteItem Ignore type.Name = {0}#########", t.Name);
                Logger.Debug(str);
            }
        }

        /// <summary>
        /// Writes a BRANCH_LIST node tagged attr. It holds a TAG_TREE_SIZE leaf with a 4-byte
        /// value, then a TAG_TREE_DATA leaf whose payload is an untagged BRANCH_MAP of the items.
        /// Every length is first written as a 4-byte placeholder and filled in at the end, because
        /// no size is known until all items are written. This relies on the stream growing only at
        /// its end.
        /// </summary>
        private void SerializerRunner(TagAttribute attr)
        {
            serializer.WriteHeader(TreeNodeType.BRANCH_LIST, attr);
            int LenBranchListpos = serializer.GetStreamPosition();
            serializer.WriteDummyLength();

            serializer.PrintMemoryStream();
            serializer.WriteHeader(TreeNodeType.LEAF_VAR, new TagAttribute(TCServiceData.Tag.TAG_TREE_SIZE));
            // Here 4 is this leaf's length; the 4-byte slot after it is the value, which is filled
            // in below.
            serializer.WriteStructedObject(4);
            int LenTagTreeSizepos = serializer.GetStreamPosition();
            serializer.WriteDummyLength();
            serializer.PrintMemoryStream();

            serializer.WriteHeader(TreeNodeType.LEAF_VAR, new TagAttribute(TCServiceData.Tag.TAG_TREE_DATA));
            int LenTagTreeDatapos = serializer.GetStreamPosition();
            serializer.WriteDummyLength();
            serializer.PrintMemoryStream();
            serializer.WriteHeader(TreeNodeType.BRANCH_MAP, null);
            int LenBranchMappos = serializer.GetStreamPosition();
            serializer.WriteDummyLength();
            // The cast to IDictionary yields DictionaryEntry items, and the sorted map gives them
            // in ascending tag order.
            foreach (DictionaryEntry entry in (IDictionary)dir)
            {
                WriteItem(entry);
            }
            // Each backfill measures from its own slot to the current end, so every enclosing
            // length includes all items. For example, with the list slot at 10 and the stream
            // ending at 90, the list length is 76.
            serializer.Writelenth(LenBranchListpos, serializer.GetStreamLength() - LenBranchListpos - 4 /* for LenBranchListpos */);
            serializer.Writelenth(LenTagTreeSizepos, serializer.GetStreamLength() - LenTagTreeDatapos - 4 /* for AttrDataLenpos */);
            serializer.Writelenth(LenTagTreeDatapos, serializer.GetStreamLength() - LenTagTreeDatapos - 4 /* for AttrTreeLenpos */);
            serializer.Writelenth(LenBranchMappos, serializer.GetStreamLength() - LenBranchMappos - 4 /* for LenTreemappos */);
        }

        public void Serialize(Serializer serializer, TagAttribute attr)
        {
            this.serializer = serializer;
            SerializerRunner(attr);
        }

        /// <summary>
        /// Mirrors the layout written by SerializerRunner. It skips the list, tree-size and
        /// tree-data headers and lengths along with the size value, then reads the map length and
        /// decodes items until the position reaches the map's end. Values are added to dir without
        /// clearing it first, and a repeated tag keeps the last value read.
        /// </summary>
        public void DeserializeRunner()
        {
            deserializer.DeserializeHeader();
            deserializer.DeserializeLen();
            deserializer.DeserializeHeader();
            deserializer.DeserializeLen();
            deserializer.DeserializeValue(typeof(int));
            deserializer.DeserializeHeader();
            deserializer.DeserializeLen();
            deserializer.DeserializeHeader();
            int len = deserializer.DeserializeLen();
            // end is an absolute stream position, taken after the map length has been consumed.
            long end = deserializer.GetPosition() + len;

            while (deserializer.GetPosition() < end)
            {
                short header = deserializer.DeserializeHeader();
                short tag = deserializer.GetTagFromHeader(header);
                TreeNodeType type = deserializer.GetNodeTypeFromHeader(header);
                Object value;
                if (type == TreeNodeType.LEAF_FIXED)
                {
                    // Fixed leaves are always read as int, so enums, bools and bytes come back as
                    // Int32 and the typed getters convert them.
                    value = deserializer.DeserializeValue(typeof(int));
                }
                else
                {
                    len = deserializer.DeserializeLen();
                    // A variable leaf carries no type, so its tag decides the decoding. Two tags
                    // are read as 64-bit ints, most name fields as UTF-16, and DEFAULT_AUTHORITY
                    // as UTF-8, with len giving the byte count.
                    switch ((EServiceDataTag)tag)
                    {
                        case EServiceDataTag.DEFAULT_AUTHORITY_ID:
                        case EServiceDataTag.SERVICE_ID:
                            value = deserializer.DeserializeValue(typeof(long));
                            break;
                        case EServiceDataTag.MULTILANG_SERVICE_NAME:
                        case EServiceDataTag.SHORT_SERVICE_NAME:
                        case EServiceDataTag.SERVICE_NAME:
                        case EServiceDataTag.GUIDANCE:
                        case EServiceDataTag.ONTV_JSON_META:
                            value = deserializer.DeserializeStringUTF16(len);
                            break;
                        case EServiceDataTag.DEFAULT_AUTHORITY:
                            value = deserializer.DeserializeStringUTF8(len);
                            break;
                        case EServiceDataTag.PROVIDER_NAME:
                            value = deserializer.DeserializeStringUTF16(len);
                            break;
                        // Any other variable-length tag is logged, and its payload skipped.
                        default:
                            String str = String.Format("#######ERROR deserializer Ignore tag = {0}#########", tag);
                            Logger.Fatal(str);
                            deserializer.SetPosition(deserializer.GetPosition() + len);
                            continue;
                    }
                }
                dir[tag] = value;
            }
        }

        public void Deserialize(Deserializer deserializer)
        {
            this.deserializer = deserializer;
            DeserializeRunner();
        }
    }

}
