/*
 * Writes an object graph into the stream as a tree of nodes, each a two-byte header holding node
 * type and tag, a four-byte length, and a body. SerializeRunner picks the node kind from the
 * object's runtime type and recurses for lists, dictionaries and class fields. Because a body's
 * size is known only after it is written, each node first writes a zero placeholder for the
 * length, appends the body, then seeks back with Writelenth to fill in the real length. Fixed-size
 * values are copied with Marshal in native layout, matching what Deserializer reads back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Tizen.TV.Broadcast.TVService.Types;


namespace Tizen.TV.Broadcast.TVService.Core
{
    public class Serializer : IDisposable
    {
        /// <summary>
        /// Stream the tree is appended to; the Serializer owns it and closes it on disposal.
        /// </summary>
        private Stream stream;

        private bool disposed = false;

        public Serializer(Stream stream)
        {
            this.stream = stream;
        }
        /// <summary>
        /// Shares the other instance's stream, so both write at one position and disposing either
        /// one closes it for both.
        /// </summary>
        public Serializer(Serializer that)
        {
            this.stream = that.stream;
        }

        /// <summary>
        /// Closes the stream only once; later calls, including the finalizer, return at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
                ;

            if (stream != null)
            {
                Logger.Info("Dispose Serializer's stream");
                stream.Dispose();
                stream = null;
            }
            disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Serializer() { Dispose(false); }

        public int GetStreamPosition()
        {
            return (int)this.stream.Position;
        }
        public int GetStreamLength()
        {
            return (int)this.stream.Length;
        }

        /// <summary>
        /// Emits the Marshal layout of a value: an enum is first converted to its underlying type,
        /// so an int-based enum writes 4 bytes. Multi-byte values come out in host byte order.
        /// </summary>
        public void WriteStructedObject(object obj)
        {
            Type objType = obj.GetType();
            if (objType.IsEnum)
                obj = Convert.ChangeType(obj, Enum.GetUnderlyingType(objType));
            int length = Marshal.SizeOf(obj);
            byte[] buf = new byte[length];
            IntPtr ptr = Marshal.AllocHGlobal(length);
            Marshal.StructureToPtr(obj, ptr, false);
            Marshal.Copy(ptr, buf, 0, length);
            Marshal.FreeHGlobal(ptr);
            this.stream.Write(buf, 0, length);
        }

        public void WriteStringUTF8(string str)
        {
            byte[] byteSeq = UTF8Encoding.UTF8.GetBytes(str);
            this.stream.Write(byteSeq, 0, byteSeq.Length);
        }

        public void WriteStringUTF16(string str)
        {
            byte[] byteSeq = UnicodeEncoding.BigEndianUnicode.GetBytes(str);
            this.stream.Write(byteSeq, 0, byteSeq.Length);
        }

        /// <summary>
        /// Reserves the four bytes that Writelenth later overwrites with the real body length.
        /// </summary>
        public void WriteDummyLength()
        {
            this.stream.WriteByte(0);
            this.stream.WriteByte(0);
            this.stream.WriteByte(0);
            this.stream.WriteByte(0);
        }

        /// <summary>
        /// Overwrites the four bytes at position with len and then moves to the end of the stream,
        /// so later writes keep appending; this relies on every node body being written at the end.
        /// </summary>
        public void Writelenth(long position, int len)
        {
            object lenObj = len;
            int length = Marshal.SizeOf(lenObj);
            byte[] buf = new byte[length];
            IntPtr ptr = Marshal.AllocHGlobal(length);
            Marshal.StructureToPtr(lenObj, ptr, false);
            Marshal.Copy(ptr, buf, 0, length);
            Marshal.FreeHGlobal(ptr);
            this.stream.Position = position;
            this.stream.Write(buf, 0, length);
            this.stream.Position = this.stream.Length;
        }

        /// <summary>
        /// Packs the node type into the top six bits and tag bits 8-9 into the low two bits of the
        /// high byte, with tag bits 0-7 in the low byte, then writes the low byte first. LEAF_VAR
        /// with tag 5 gives bytes 0x05, 0x04, read back as 0x0405. A null tag writes tag 0, and tag
        /// bits above bit 9 are dropped.
        /// </summary>
        public void WriteHeader(Formatter.TreeNodeType nodeType, TagAttribute tagAttr)
        {
            byte[] buf = new byte[2];
            if (tagAttr == null)
            {
                buf[0] = (byte)(((short)nodeType << 2) & 0xFC);
                buf[1] = 0x00;
            }
            else
            {
                buf[0] = (byte)((((short)nodeType << 2) & 0xFC) | ((tagAttr.Tag & 0x300) >> 0x08));
                buf[1] = (byte)(tagAttr.Tag);
            }
            this.stream.WriteByte(buf[1]);
            this.stream.WriteByte(buf[0]);
        }

        /// <summary>
        /// The stream must be a MemoryStream because its buffer is read through a cast; every byte
        /// up to Length is logged in decimal on its own line.
        /// </summary>
        public void PrintMemoryStream()
        {
            for (int i = 0; i < this.stream.Length; i++)
            {
                string printLog = string.Format("{0:d} ", ((MemoryStream)stream).GetBuffer()[i]);
                Logger.Debug(printLog);
            }
            Logger.Debug("");
        }

        public void PrintMemoryStream(string msg)
        {
            Logger.Debug(msg);
            PrintMemoryStream();
        }

        /// <summary>
        /// Appends one node for obj, tagged with objTagData or with tag 0 when that is null; obj
        /// must be non-null because its runtime type chooses the branch.
        /// </summary>
        protected void SerializeRunner(TagAttribute objTagData, object obj)
        {
            Type objType = obj.GetType();
            long position = this.stream.Position;

            // ISpecialMarshal types write their own node, header included, and take precedence
            // over every other branch.
            if (obj is ISpecialMarshal)
            {
                (obj as ISpecialMarshal).Serialize(this, objTagData);
            }
            else if (objType.IsValueType)
            {
                //NodeType = LEAF_VAR, Size_is -> DummySize, Until-> WriteListEnd;
                WriteHeader(Formatter.TreeNodeType.LEAF_VAR, objTagData);
                // The length position is taken after the header, so the stored length covers only
                // the body: an int writes 2 + 4 + 4 bytes and its length field holds 4.
                position = this.stream.Position;
                WriteDummyLength();
                WriteStructedObject(obj);
                //set length
                Writelenth(position, (int)(this.stream.Length - position) - 4);
            }
            else if (objType.Equals(typeof(string)))
            {
                //NodeType = LEAF_VAR, Size_is -> DummySize, Until-> WriteListEnd;
                WriteHeader(Formatter.TreeNodeType.LEAF_VAR, objTagData);
                position = this.stream.Position;
                WriteDummyLength();
                // The length counts UTF-8 bytes, not characters, so "é" stores a length of 2.
                WriteStringUTF8(obj as string);
                //set length
                Writelenth(position, (int)(this.stream.Length - position) - 4);
            }
            else if (objType.Name == "StringUTF8Wrapper")
            {

                // Wrapper types are matched by simple type name; a StringUTF8Wrapper is written
                // exactly like a plain string.
                WriteHeader(Formatter.TreeNodeType.LEAF_VAR, objTagData);
                position = this.stream.Position;
                WriteDummyLength();
                WriteStringUTF8((obj as StringUTF8Wrapper).Str);
                //set length
                Writelenth(position, (int)(this.stream.Length - position) - 4);
            }
            else if (objType.Name == "StringUTF16Wrapper")
            {
                //NodeType = LEAF_VAR, Size_is -> DummySize, Until-> WriteListEnd;
                WriteHeader(Formatter.TreeNodeType.LEAF_VAR, objTagData);
                position = this.stream.Position;
                WriteDummyLength();
                // UTF-16 is written big-endian, two bytes per code unit, so "ab" stores a length
                // of 4.
                WriteStringUTF16((obj as StringUTF16Wrapper).Str);
                //set length
                Writelenth(position, (int)(this.stream.Length - position) - 4);
            }
            else if (objType.IsArray)    // 배열...
            {
                //NodeType = LEAF_VAR, Size_is -> DummySize, Until-> WriteListEnd;
                WriteHeader(Formatter.TreeNodeType.LEAF_VAR, objTagData);
                position = this.stream.Position;
                WriteDummyLength();
                Type elementType = objType.GetElementType();
                Array array = (Array)obj;
                if (elementType == null || !elementType.IsValueType)
                    throw new System.ArgumentException("Only ValueType is supported");

                // Elements are packed back to back with no per-element header; only value-type
                // elements are accepted.
                foreach (var element in array)
                {
                    WriteStructedObject(element);
                }
                //set length
                Writelenth(position, (int)(this.stream.Length - position) - 4);
            }
            else if (objType.Name == "List`1")
            {
                //NodeType = BRANCH_LIST, Size_is -> DummySize, Until-> WriteListEnd;
                WriteHeader(Formatter.TreeNodeType.BRANCH_LIST, objTagData);
                position = this.stream.Position;
                WriteDummyLength();
                Type ObjElementArgType = objType.GetGenericArguments()[0];
                IList objlist = (IList)obj;
                var enumerateBox = (System.Collections.IEnumerable)obj;

                // An empty list is just a header and a zero length, which Deserializer returns on
                // without touching the target.
                if (objlist.Count != 0)
                {

                    if (ObjElementArgType.IsValueType)
                    {
                        // Value-type elements are packed into one untagged LEAF_VAR child:
                        // List<int> holding 1 and 2 gives a child length of 8 and an outer length
                        // of 14.
                        long position2 = this.stream.Position;
                        WriteHeader(Formatter.TreeNodeType.LEAF_VAR, null);
                        position2 = this.stream.Position;
                        WriteDummyLength();
                        foreach (var element in enumerateBox)
                        {

                            WriteStructedObject(element);

                        }
                        //set length
                        Writelenth(position2, (int)(this.stream.Length - position2) - 4);
                    }
                    else
                    {
                        foreach (var element in enumerateBox)
                        {
                            // Other elements each become their own untagged node, so Deserializer
                            // matches them by position rather than by tag.
                            SerializeRunner(null, element);
                        }
                    }
                }
                //set length
                Writelenth(position, (int)(this.stream.Length - position) - 4);

            }
            else if (objType.Name == "SortedDictionary`2")
            {
                //NodeType = BRANCH_LIST, Size_is -> DummySize, Until-> WriteListEnd;
                WriteHeader(Formatter.TreeNodeType.BRANCH_LIST, objTagData);
                // Dictionaries use the BRANCH_LIST type too; entries become alternating untagged
                // key and value nodes in enumeration order, which for a SortedDictionary is key
                // order.
                position = this.stream.Position;
                WriteDummyLength();

                System.Collections.IDictionary d = (System.Collections.IDictionary)obj;

                System.Collections.IDictionaryEnumerator iter = d.GetEnumerator();

                while (iter.MoveNext())
                {
                    DictionaryEntry entry = (DictionaryEntry)(iter.Current);
                    SerializeRunner(null, entry.Key);
                    SerializeRunner(null, entry.Value);
                }

                //set length
                Writelenth(position, (int)(this.stream.Length - position) - 4);

            }
            else // 그밖에 클래스
            {
                // Fields come in reflection order, from the same call Deserializer uses; fields
                // marked NonSerialized are skipped, and every other field is written, with tag 0
                // when it has no TagAttribute.
                FieldInfo[] fieldInfo = objType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

                //NodeType = BRANCH_LIST, Size_is -> DummySize, Until-> WriteListEnd;
                WriteHeader(Formatter.TreeNodeType.BRANCH_LIST, objTagData);
                position = this.stream.Position;
                WriteDummyLength();
                foreach (var field in fieldInfo)
                {
                    if (field.IsNotSerialized)
                    {
                        continue;
                    }
                    TagAttribute tagAttr = field.GetCustomAttribute(typeof(TagAttribute), false) as TagAttribute;
                    object childObj = field.GetValue(obj);
                    // A null field is written as an empty string, a header with length 0; on
                    // reading, a string field gets "" and a class field keeps the fresh instance
                    // Deserializer created for it.
                    SerializeRunner(tagAttr, childObj ?? string.Empty);
                }
                //set length
                Writelenth(position, (int)(this.stream.Length - position) - 4);
            }
        }

        /// <summary>
        /// Public entry point; appends one node for obj tagged with attr.
        /// </summary>
        public void Serialize(TagAttribute attr, object obj)
        {
            SerializeRunner(attr, obj);
        }
    }
}
