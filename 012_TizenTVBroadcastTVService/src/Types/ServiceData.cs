/*
 * Keeps a channel's attributes in a map from tag number to boxed value, and converts that map to
 * and from a nested binary tree using a serializer or deserializer passed in from outside. Every
 * typed getter and setter goes through Set and Get, which key the map by the short value of a
 * ServiceDataTag. Serialize walks the map in ascending tag order and picks each entry's encoding
 * from the value's runtime type. Deserialize reads the same layout back and picks each entry's
 * type from its tag. The serializer or deserializer handed in is kept in a field and is disposed
 * together with this object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Tizen.TV.Broadcast.TVService.Core;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// Implements IDisposable because it keeps, and later disposes, the serializer and deserializer
    /// it is handed.
    /// </summary>
    public class ServiceData : ISpecialMarshal, IDisposable
    {
        /// <summary>
        /// Because the dictionary is sorted, it fixes the order in which entries are written; a
        /// later Set or read of the same tag replaces the earlier value.
        /// </summary>
        private SortedDictionary<short, object> dir;

        /// <summary>
        /// These are the tags for the wrapper nodes around the map, by declaration order: Tree is
        /// 0, TreeSize 1, TreeData 2 and Favorites 3. SerializerRunner uses TreeSize and TreeData
        /// for the two inner leaves.
        /// </summary>
        public enum Tag
        {
            Tree,          // BranchList
            TreeSize,      // LeafVariable
            TreeData,      // LeafVariable

            Favorites,
        };

        /// <summary>
        /// Both fields stay null until Serialize or Deserialize hands one in, so the runner methods
        /// depend on that call coming first.
        /// </summary>
        Serializer serializer;
        Deserializer deserializer;

        private bool disposed = false;

        public ServiceData()
        {
            this.dir = new SortedDictionary<short, object>();
            this.serializer = null;
            this.deserializer = null;
        }
        /// <summary>
        /// Copies the entries into a new dictionary, so a later Set on either object does not
        /// affect the other, while the boxed values themselves are shared.
        /// </summary>
        public ServiceData(ServiceData that)
        {
            this.dir = new SortedDictionary<short, object>(that.dir);
            this.serializer = new Serializer(that.serializer);
            this.deserializer = new Deserializer(that.deserializer);
        }

        /// <summary>
        /// The map is cleared only on an explicit Dispose, but the serializer and deserializer are
        /// disposed on both paths, including from the finalizer. The disposed flag turns repeated
        /// calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                if (dir != null)
                {
                    dir.Clear();
                    dir = null;
                }
            }

            if (serializer != null)
            {
                Logger.Info("Dispose ServiceData's serializer");
                serializer.Dispose();
                serializer = null;
            }

            if (deserializer != null)
            {
                Logger.Info("Dispose ServiceData's deserializer");
                deserializer.Dispose();
                deserializer = null;
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ServiceData()
        {
            Dispose(false);
        }

        /// <summary>
        /// Stores the value under the tag's short number and replaces any earlier one. Booleans are
        /// stored as Int32 (true becomes 1, false 0), so WriteItem writes them as fixed leaves. A
        /// null data throws at GetType.
        /// </summary>
        public void Set(ServiceDataTag tag, object data)
        {
            Type t = data.GetType();
            if (t.Equals(typeof(Boolean)) == true)
            {
                this.dir[(short)tag] = Convert.ToInt32(data); ;
            }
            else
            {
                this.dir[(short)tag] = data;
            }
        }

        /// <summary>
        /// Scans the keys for the tag and returns its boxed value, or -1 when the tag is absent.
        /// The typed getters convert that -1, so for example GetChannelNumber returns -1 and
        /// GetServiceName returns "-1".
        /// </summary>
        public object Get(ServiceDataTag tag)
        {
            foreach (short key in this.dir.Keys)
            {
                if (key == (short)tag)
                    return this.dir[key];
            }
            return -1;
        }

        /// <summary>
        /// Deserialize stores fixed leaves as int, and Enum.ToObject maps that number back to the
        /// enum member with the same value.
        /// </summary>
        public ChannelType GetChannelType()
        {
            return (ChannelType)Enum.ToObject(typeof(ChannelType), this.Get(ServiceDataTag.ChannelType));
        }

        public void SetChannelType(ChannelType type)
        {
            this.Set(ServiceDataTag.ChannelType, type);
        }

        public  int GetChannelNumber()
        {
            return Convert.ToInt32(this.Get(ServiceDataTag.ChannelNumber));
        }

        public void SetChannelNumber(int number)
        {
            this.Set(ServiceDataTag.ChannelNumber, number);
        }

        public ServiceProfile GetServiceProfile()
        {
            return (ServiceProfile)Enum.ToObject(typeof(ServiceProfile), this.Get(ServiceDataTag.ServiceProfile));
        }

        public void SetServiceProfile(ServiceProfile profile)
        {
            this.Set(ServiceDataTag.ServiceProfile, profile);
        }

        public int GetFrequency()
        {
            return Convert.ToInt32(this.Get(ServiceDataTag.Frequency));
        }

        public void SetFrequency(int frequency)
        {
            this.Set(ServiceDataTag.Frequency, frequency);
        }

        public Bandwidth GetBandwidth()
        {
            return (Bandwidth)Enum.ToObject(typeof(Bandwidth), this.Get(ServiceDataTag.Bandwidth));
        }

        public void SetBandwidth(Bandwidth Bandwidth)
        {
            this.Set(ServiceDataTag.Bandwidth, Bandwidth);
        }

        public Modulation GetModulation()
        {
            return (Modulation)Enum.ToObject(typeof(Modulation), this.Get(ServiceDataTag.Modulation));
        }

        public void SetBandwidth(Modulation Modulation)
        {
            this.Set(ServiceDataTag.Modulation, Modulation);
        }

        /// <summary>
        /// Set stores booleans as 1 or 0, and Convert.ToBoolean turns these back into true or
        /// false.
        /// </summary>
        public Boolean GetDigital()
        {
            return Convert.ToBoolean(this.Get(ServiceDataTag.Digital));
        }

        public void SetBandwidth(Boolean bDigital)
        {
            this.Set(ServiceDataTag.Digital, bDigital);
        }

        /// <summary>
        /// Deserialize stores the service id as a long read from a variable leaf, and
        /// Convert.ToUInt64 widens it here. A missing id gives -1, which makes Convert.ToUInt64
        /// throw OverflowException.
        /// </summary>
        public UInt64 GetServiceId()
        {
            return Convert.ToUInt64(this.Get(ServiceDataTag.ServiceID));
        }

        public void SetServiceId(UInt64 serviceid)
        {
            this.Set(ServiceDataTag.ServiceID, serviceid);
        }

        public int GetMajor()
        {
            return Convert.ToInt32(this.Get(ServiceDataTag.Major));
        }

        public void SetMajor(UInt16 major)
        {
            this.Set(ServiceDataTag.Major, (int)major);
        }

        public int GetMinor()
        {
            return Convert.ToInt32(this.Get(ServiceDataTag.Minor));
        }

        public void SetMinor(int minor)
        {
            this.Set(ServiceDataTag.Minor, minor);
        }

        public int GetProgramNumber()
        {
            return Convert.ToInt32(this.Get(ServiceDataTag.ProgramNumber));
        }

        public void SetProgramNumber(int ProgramNumber)
        {
            this.Set(ServiceDataTag.ProgramNumber, ProgramNumber);
        }

        public String GetServiceName()
        {
            return this.Get(ServiceDataTag.ServiceName).ToString();
        }

        public void SetServiceName(String ServiceName)
        {
            this.Set(ServiceDataTag.ServiceName, ServiceName);
        }

        public int GetServiceType()
        {
            return Convert.ToInt32(this.Get(ServiceDataTag.ServiceType));
        }

        public void SetServiceName(int ServiceType)
        {
            this.Set(ServiceDataTag.ServiceType, ServiceType);
        }

        public LockedMode GetLockMode()
        {
            return (LockedMode)Enum.ToObject(typeof(LockedMode), this.Get(ServiceDataTag.LockedMode));
        }
        public void SetLockMode(LockedMode Lockmode)
        {
            this.Set(ServiceDataTag.LockedMode, Lockmode);
        }

        /// <summary>
        /// Writes one map entry as a leaf whose header carries the entry's tag, choosing the
        /// encoding from the value's runtime type. Values of any other type are logged and not
        /// written.
        /// </summary>
        private void WriteItem(System.Collections.DictionaryEntry entry)
        {
            Type t = entry.Value.GetType();
            // Int32 values, which include stored booleans, and enum values are written as fixed
            // leaves with no length field.
            if (t.Name == "Int32" || t.GetTypeInfo().IsEnum)
            {
                serializer.WriteHeader(Formatter.TreeNodeType.LeafFixed, new TagAttribute((short)entry.Key));
                serializer.WriteStructedObject(entry.Value);
            }
            else if (t.Name == "Int64" || t.Name == "UInt64")
            {
                // A long goes into a variable leaf with an explicit length of 8, the size of the
                // value that follows.
                serializer.WriteHeader(Formatter.TreeNodeType.LeafVariable, new TagAttribute((short)entry.Key));
                serializer.WriteStructedObject(8);
                serializer.WriteStructedObject(entry.Value);
            }
            else if (t.Equals(typeof(String)) == true)
            {
                serializer.WriteHeader(Formatter.TreeNodeType.LeafVariable, new TagAttribute((short)entry.Key));
                // The length is unknown until the string is written, so a placeholder is written
                // at pos0 and patched afterwards with the byte count after its 4-byte field. If
                // pos0 is 40 and the stream ends at 56, the stored length is 12.
                int pos0 = serializer.GetStreamPosition();
                serializer.WriteDummyLength();
                serializer.WriteStringUTF16(entry.Value as string);
                serializer.Writelenth(pos0, serializer.GetStreamLength() - pos0 - 4);
            }
            else if (t.Name == "StringUTF8Wrapper")
            {
                // Uses the same placeholder-and-patch steps as the String branch, but writes
                // through the UTF-8 writer.
                serializer.WriteHeader(Formatter.TreeNodeType.LeafVariable, new TagAttribute((short)entry.Key));
                int pos0 = serializer.GetStreamPosition();
                serializer.WriteDummyLength();
                serializer.WriteStringUTF8((entry.Value as StringUTF8Wrapper).Str);
                serializer.Writelenth(pos0, serializer.GetStreamLength() - pos0 - 4);
            }
            else if (t.Name == "Byte")
            {
                // Bytes are widened to Int32 and written as fixed leaves, so they read back as
                // int.
                serializer.WriteHeader(Formatter.TreeNodeType.LeafFixed, new TagAttribute((short)entry.Key));
                serializer.WriteStructedObject(Convert.ToInt32(entry.Value));
            }
            else
            {
                string message = String.Format("#######ERROR WriteItem Ignore type.Name = {0}#########", t.Name);
                Logger.Debug(message);
            }
        }

        /// <summary>
        /// Writes four nested nodes: a Tree branch tagged with attr, a TreeSize leaf, a TreeData
        /// leaf and an untagged map branch, with a 4-byte placeholder after each header. The
        /// entries follow in ascending tag order. Only then are the placeholders patched, because
        /// each length is measured to the current end of the stream, so the tree has to be the last
        /// thing written when this runs.
        /// </summary>
        private void SerializerRunner(TagAttribute attr)
        {
            serializer.WriteHeader(Formatter.TreeNodeType.BranchList, attr);	// Tree
            int pos0 = serializer.GetStreamPosition();
            serializer.WriteDummyLength();

            serializer.PrintMemoryStream();
            serializer.WriteHeader(Formatter.TreeNodeType.LeafVariable, new TagAttribute(Tag.TreeSize));		// TreeSize
            // The TreeSize leaf declares a 4-byte payload, and the placeholder written at pos1 is
            // that payload.
            serializer.WriteStructedObject(4);
            int pos1 = serializer.GetStreamPosition();
            serializer.WriteDummyLength();

            //List
            serializer.PrintMemoryStream();
            serializer.WriteHeader(Formatter.TreeNodeType.LeafVariable, new TagAttribute(Tag.TreeData));  // TreeData
            int pos2 = serializer.GetStreamPosition();
            serializer.WriteDummyLength();

            serializer.PrintMemoryStream();

            serializer.WriteHeader(Formatter.TreeNodeType.BranchMap, null);
            int pos3 = serializer.GetStreamPosition();
            serializer.WriteDummyLength();
            // Casting to the non-generic IDictionary gives DictionaryEntry items with boxed keys,
            // which WriteItem unboxes as short.
            System.Collections.IDictionary map = dir;
            foreach (System.Collections.DictionaryEntry entry in map)
            {
                WriteItem(entry);
            }

            // The patches at pos0, pos2 and pos3 count the bytes from just after that placeholder
            // to the end of the stream, so each enclosing node's length covers everything nested
            // inside it.
            serializer.Writelenth(pos0, serializer.GetStreamLength() - pos0 - 4);
            serializer.Writelenth(pos1, serializer.GetStreamLength() - pos2 - 4);
            serializer.Writelenth(pos2, serializer.GetStreamLength() - pos2 - 4);
            serializer.Writelenth(pos3, serializer.GetStreamLength() - pos3 - 4);
        }

        /// <summary>
        /// Keeps the serializer, which this object then disposes in Dispose, and writes the tree
        /// into it.
        /// </summary>
        public void Serialize(Serializer serializer, TagAttribute attr)
        {
            this.serializer = serializer;
            this.SerializerRunner(attr);
        }

        /// <summary>
        /// Reads back the layout that SerializerRunner writes. The three wrapper headers and
        /// lengths and the size value are read and discarded, and the map's own length bounds the
        /// entry loop. It needs the deserializer field set, which Deserialize does.
        /// </summary>
        public void DeserializeRunner()
        {
            deserializer.DeserializeHeader();  // Tree
            deserializer.DeserializeLen();

            deserializer.DeserializeHeader();  // TreeSize
            deserializer.DeserializeLen();        // Len

            deserializer.DeserializeValue(typeof(int)); // Size

            deserializer.DeserializeHeader();  // TreeData
            deserializer.DeserializeLen();  // Len

            deserializer.DeserializeHeader();
            int length = deserializer.DeserializeLen();  // Len
            // endpoint is the absolute position just past the map; for example, position 30 with
            // length 50 stops the loop at 80.
            long endpoint = deserializer.GetPosition() + length;
            while (deserializer.GetPosition() < endpoint)
            {
                short header = deserializer.DeserializeHeader();
                short tag = deserializer.GetTagFromHeader(header);
                Formatter.TreeNodeType nodetype = deserializer.GetNodeTypeFromHeader(header);

                object data;
                // Fixed leaves carry no type, so all of them, including enums, booleans and bytes,
                // come back as int.
                if (nodetype == Formatter.TreeNodeType.LeafFixed)
                {
                    data = deserializer.DeserializeValue(typeof(int));
                }
                else
                {
                    length = deserializer.DeserializeLen();
                    // Variable leaves are typed by tag rather than by their data, so the encoding
                    // chosen here for a tag has to match what WriteItem produced for that value's
                    // type.
                    switch ((ServiceDataTag)tag)
                    {
                        case ServiceDataTag.DefaultAuthorityID:
                        case ServiceDataTag.ServiceID:
                            data = deserializer.DeserializeValue(typeof(long));
                            break;
                        case ServiceDataTag.MultilangServiceName:
                        case ServiceDataTag.ShortServiceName:
                        case ServiceDataTag.ServiceName:
                        case ServiceDataTag.Guidance:
                        case ServiceDataTag.OnTVJsonMeta:
                            data = deserializer.DeserializeStringUTF16(length);
                            break;
                        case ServiceDataTag.DefaultAuthority:
                            data = deserializer.DeserializeStringUTF8(length);
                            break;
                        case ServiceDataTag.ProviderName:
                            data = deserializer.DeserializeStringUTF16(length);
                            break;
                        // Unknown tags are logged, and their payload skipped.
                        default:
                            string message = String.Format("#######ERROR deserializer Ignore tag = {0}#########", tag);
                            Logger.Fatal(message);
                            deserializer.SetPosition(deserializer.GetPosition() + length);
                            continue;
                    }
                }
                // An entry overwrites any value already under its tag, and tags absent from the
                // stream keep their current values.
                dir[tag] = data;
            }
        }

        /// <summary>
        /// Keeps the deserializer so Dispose will dispose it, as Serialize does with its
        /// serializer, then reads the tree.
        /// </summary>
        public void Deserialize(Deserializer deserializer)
        {
            this.deserializer = deserializer;
            this.DeserializeRunner();
        }
    };
}
