/*
 * Reads the tagged tree written by Serializer back into objects the caller has already created.
 * Every node starts with a two-byte header, the node type in the top six bits and the tag in the
 * low ten, followed by a four-byte length of the body. DeserializeRunner reads the header and
 * length, then picks a branch by the target's runtime type: raw wrappers, strings, value-type
 * arrays, generic lists, sorted dictionaries, or any other class, whose tagged fields are matched
 * to headers in order. Nested nodes are read by recursive calls that share one stream position, so
 * each read must consume exactly what the matching write produced. Fixed-size values are rebuilt
 * with Marshal in the host's native layout and byte order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.Core
{
    public class Deserializer : IDisposable
    {
        /// <summary>
        /// Stream that every read advances; the Deserializer owns it and closes it on disposal.
        /// </summary>
        private Stream stream;

        private bool disposed = false;

        public Deserializer(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Shares the other instance's stream rather than copying it, so both read from one
        /// position, and disposing either one closes the stream for both.
        /// </summary>
        public Deserializer(Deserializer that)
        {
            this.stream = that.stream;
        }

        /// <summary>
        /// Closes the stream at most once; the disposed flag makes repeated calls, including the
        /// finalizer after an explicit Dispose, do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
                ;

            if (stream != null)
            {
                Logger.Info("Dispose Deserializer's stream");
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

        ~Deserializer() { Dispose(false); }

        public long GetPosition()
        {
            return this.stream.Position;
        }

        public long GetStreamLength()
        {
            return this.stream.Length;
        }

        /// <summary>
        /// Accepts any position from 0 up to and including the stream length; anything outside that
        /// range throws before the stream is touched.
        /// </summary>
        public void SetPosition(long position)
        {
            if ((position > this.stream.Length) || (position < 0))
            {
                throw new ArgumentOutOfRangeException();
            }
            this.stream.Position = position;
        }



        /// <summary>
        /// Reads exactly Marshal.SizeOf(type) bytes, for example 2 for a short or 4 for an int, and
        /// rebuilds the value from them. Enums are read as int, so the boxed result is an int, not
        /// the enum type.
        /// </summary>
        public object DeserializeValue(Type type)
        {
            if (type.IsEnum)
                type = typeof(int);

            int size = Marshal.SizeOf(type);
            byte[] buffer = new byte[size];
            this.stream.Read(buffer, 0, size);
            // PtrToStructure needs unmanaged memory, so the bytes are staged in an HGlobal block
            // that is freed right after the conversion.
            IntPtr result = Marshal.AllocHGlobal(size);
            Marshal.Copy(buffer, 0, result, size);

            object obj = Marshal.PtrToStructure(result, type);
            Marshal.FreeHGlobal(result);

            return obj;
        }

        /// <summary>
        /// Consumes all size bytes of the node but copies at most the size of value.ValueType into
        /// the memory at value.Value; with a length of 8 and an int target, 8 bytes leave the
        /// stream and 4 are written.
        /// </summary>
        private unsafe void DeserializeValueWrapper(ValueWrapper value, int size)
        {
            byte[] buffer = new byte[size];

            this.stream.Read(buffer, 0, size);

            IntPtr ptr = new IntPtr(value.Value);
            Marshal.Copy(buffer, 0, ptr, Math.Min(size, System.Runtime.CompilerServices.RuntimeHelpers.SizeOf(value.ValueType.TypeHandle)));
        }

        /// <summary>
        /// The type sits in the top six bits of the 16-bit header: 0x0405 shifted right by 10 gives
        /// 1, LEAF_VAR.
        /// </summary>
        public Formatter.TreeNodeType GetNodeTypeFromHeader(short header)
        {
            short nodeType = (short)(header >> 10);

            return (Formatter.TreeNodeType)(nodeType);
        }

        /// <summary>
        /// Keeps the low ten bits: 0x0405 &amp; 0x3FF gives tag 5.
        /// </summary>
        public short GetTagFromHeader(short header)
        {
            return (short)(header & 0x3ff);
        }

        /// <summary>
        /// Two bytes in native byte order; Serializer writes the low byte first, so the values
        /// agree on a little-endian host.
        /// </summary>
        public short DeserializeHeader()
        {
            return (short)DeserializeValue(typeof(short));
        }

        /// <summary>
        /// The four-byte body length that follows every header; it counts only the bytes after the
        /// length field itself.
        /// </summary>
        public int DeserializeLen()
        {
            return (int)DeserializeValue(typeof(int));
        }

        public long GetStreamPosition()
        {
            return this.stream.Position;
        }

        public string DeserializeStringUTF8(int len)
        {
            byte[] byteSeq = new byte[len];
            this.stream.Read(byteSeq, 0, byteSeq.Length);
            return UTF8Encoding.UTF8.GetString(byteSeq);
        }

        /// <summary>
        /// Decodes as big-endian UTF-16, matching Serializer.WriteStringUTF16; len is a byte count,
        /// so 6 bytes give three UTF-16 code units.
        /// </summary>
        public string DeserializeStringUTF16(int len)
        {
            byte[] byteSeq = new byte[len];
            this.stream.Read(byteSeq, 0, byteSeq.Length);
            return UnicodeEncoding.BigEndianUnicode.GetString(byteSeq);
        }

        // 직렬화된 데이터를 원래 주어진 형식으로 되극
        public object DeserializePremitive(Type type)
        {
            // Consumes a whole leaf node, header included, without checking its tag. For value
            // types the size comes from Marshal.SizeOf rather than len, so len only drives the
            // string case; for any other type null is returned after the header and length were
            // read.
            this.DeserializeHeader();
            int len = this.DeserializeLen();
            if (type.IsEnum)
                return this.DeserializeValue(typeof(int));
            else if (type.IsValueType)
                return this.DeserializeValue(type);
            else if (type.Equals(typeof(string)))
                return this.DeserializeStringUTF8(len);
            else
                return null;
        }



        // 직렬화된 데이터를 원래 주어진 형식으로 되극

        // obj  담을 객체의 생성된 객체를 저장할 Class의 인스턴스
        public void DeserializeRunner(object obj)
        {
            // Fills obj in place from the node at the current position and leaves the stream just
            // past that node; obj must be a non-null instance because its runtime type picks the
            // branch.
            Type objType = obj.GetType();

            // Types implementing ISpecialMarshal read their own node, header included, so nothing
            // is consumed here first.
            if (obj is ISpecialMarshal)
            {
                (obj as ISpecialMarshal).Deserialize(this);
                return;
            }

            this.DeserializeHeader(); // 무조건 헤더 정보를 읽음
            // A zero length leaves obj exactly as the caller made it; this is how an empty list,
            // an empty string or a field that was null when written comes back.
            int len = this.DeserializeLen();

            // 길이가 0이면 더이상 읽을 필요가 없음
            if (len == 0)
                return;

            // Wrapper types are matched by simple type name only, so their namespace does not
            // matter.
            if (objType.Name == "ValueWrapper")
            {
                this.DeserializeValueWrapper(obj as ValueWrapper, len);
                return;
            }
            else if (objType.Name == "StringUTF8Wrapper")
            {
                (obj as StringUTF8Wrapper).Str = this.DeserializeStringUTF8(len).ToString();
                return;
            }
            else if (objType.Name == "StringUTF16Wrapper")
            {
                (obj as StringUTF16Wrapper).Str = this.DeserializeStringUTF16(len).ToString();
                return;
            }
            else if (objType.IsArray)    // 배열...
            {
                // The array is filled from index 0 until the node's end and is never resized, so
                // it must already be large enough; with a 12-byte body and int elements three
                // values are read.
                long end = this.stream.Position + len;
                Type elementType = objType.GetElementType();
                int i = 0;
                if (elementType == null || !elementType.IsValueType)
                    throw new System.ArgumentException("Only ValueType is supported");
                while (this.stream.Position < end)
                {
                    object v = this.DeserializeValue(elementType);
                    (obj as Array).SetValue(v, i);
                    i++;
                }
                return;
            }
            else if (objType.Name == "List`1")
            {
                // Only the name List`1 is checked, and the list is then reached through the
                // non-generic IList.
                long end = this.stream.Position + len;
                System.Collections.IList list = (System.Collections.IList)obj;
                Type objElementArgType = objType.GetGenericArguments()[0];

                // With object elements the wire format carries no element types, so the caller's
                // list must already hold one prepared instance per expected child. Each is filled
                // in place, the count comes from the list rather than from len, and an empty list
                // is rejected.
                if (objElementArgType.Equals(typeof(System.Object))) // case 1
                {
                    if (list.Count == 0)
                    {
                        throw new System.ArgumentNullException();
                    }

                    var enumerateBox = (System.Collections.IEnumerable)obj;
                    foreach (var element in enumerateBox)
                    {
                        if (element is ISpecialMarshal)
                            ((ISpecialMarshal)element).Deserialize(this);
                        else
                            DeserializeRunner(element);
                    }
                }
                else if (objElementArgType.IsValueType)
                {
                    // Value-type elements sit packed in one untagged LEAF_VAR child, so its own
                    // header and length are read and values are appended until that child ends;
                    // for List<int> holding 1 and 2 the child length is 8 and two ints are added.
                    DeserializeHeader();
                    int newLen = DeserializeLen();
                    long newEnd = stream.Position + newLen;

                    while (this.stream.Position < newEnd)
                    {
                        object v = this.DeserializeValue(objElementArgType);
                        list.Add(v);
                    }
                }
                else
                {
                    // Other element types are read one node at a time until the list's end;
                    // strings come from DeserializePremitive, and any other type is created with
                    // its parameterless constructor and filled recursively.
                    while (stream.Position < end)
                    {
                        object newObj;

                        if (objElementArgType.Equals(typeof(System.String)))
                            newObj = DeserializePremitive(objElementArgType);
                        else
                        {
                            newObj = Activator.CreateInstance(objElementArgType);
                            DeserializeRunner(newObj);
                        }
                        if (newObj != null)
                            list.Add(newObj);
                    }
                }
            }
            else if (objType.Name == "SortedDictionary`2")
            {
                // Keys and values alternate as sibling nodes, key first. Strings and value types
                // are read as leaves, other types are created and filled; a repeated key
                // overwrites the earlier value.
                long end = this.stream.Position + len;

                System.Collections.IDictionary d = (System.Collections.IDictionary)obj;
                Type keyType = objType.GetGenericArguments()[0];
                Type valueType = objType.GetGenericArguments()[1];
                while (this.stream.Position < end)
                {
                    object childKey;

                    if (keyType.Equals(typeof(string)) || keyType.IsValueType)
                        childKey = DeserializePremitive(keyType);
                    else
                    {
                        childKey = Activator.CreateInstance(keyType);
                        DeserializeRunner(childKey);
                    }

                    object childValue;
                    if (valueType.Equals(typeof(string)) || valueType.IsValueType)
                        childValue = DeserializePremitive(valueType);
                    else
                    {
                        childValue = Activator.CreateInstance(valueType);
                        DeserializeRunner(childValue);
                    }
                    d[childKey] = childValue;
                }
            }
            else
            {
                // Fields are visited in the order reflection returns them, the same call
                // Serializer uses to write them. One header is held at a time and a new one is
                // read only after the previous one matched a field, so fields with no TagAttribute
                // or a different tag are skipped without consuming anything: if the pending header
                // carries tag 3 and the current field is tagged 2, that field keeps its value and
                // tag 3 is compared with the next field.
                FieldInfo[] fieldInfo = objType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                bool recognized = true;
                short header = 0;
                short tag = 0;
                foreach (var field in fieldInfo)
                {
                    if (recognized)
                    {
                        header = this.DeserializeHeader();
                        tag = this.GetTagFromHeader(header);
                    }

                    var tagAttr = field.GetCustomAttribute(typeof(TagAttribute), false) as TagAttribute;

                    if (tagAttr == null || tag != tagAttr.Tag)
                        recognized = false;
                    else
                    {
                        recognized = true;
                        Type fieldType = field.FieldType;

                        // Steps back over the two header bytes so the nested read sees the whole
                        // node again.
                        this.stream.Position -= 2;
                        if (fieldType.IsValueType || fieldType.Equals(typeof(string)))
                        {
                            field.SetValue(obj, DeserializePremitive(fieldType));
                        }
                        else if (fieldType.IsArray)
                        {
                            // Peeks at the node's header and length, then rewinds those six bytes,
                            // so the array can be sized before DeserializeRunner reads the node
                            // itself; a 12-byte body of int elements gives an array of 3.
                            header = this.DeserializeHeader();
                            len = this.DeserializeLen();
                            this.stream.Position -= 6;
                            Type elementType = fieldType.GetElementType();

                            if (elementType == null || !elementType.IsValueType)
                                throw new System.ArgumentException("Only ValueType is supported");

                            Array array = Array.CreateInstance(elementType, len / Marshal.SizeOf(elementType));

                            // The new array is stored in the field before it is filled, which
                            // works because the field and the recursive call share the same array
                            // reference.
                            field.SetValue(obj, array);
                            this.DeserializeRunner(array);
                        }
                        else
                        {
                            // Reference-type fields get a new instance from the parameterless
                            // constructor; if the node's length is 0 that fresh instance stays as
                            // constructed.
                            object obj2 = Activator.CreateInstance(fieldType);
                            field.SetValue(obj, obj2);
                            this.DeserializeRunner(obj2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Public entry point; reads one node starting at the current stream position.
        /// </summary>
        public void Deserialize(Object obj)
        {
            DeserializeRunner(obj);
        }
    }
}
