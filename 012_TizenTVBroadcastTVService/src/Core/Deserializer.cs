/*
 * Reads the tagged binary tree that Serializer writes back into existing objects. Each node is a
 * 2-byte header (node type in the top 6 bits, tag in the low 10), then a 4-byte length counting
 * the payload bytes, then the payload. DeserializeRunner walks these nodes recursively and decides
 * how to read a payload from the runtime type of the target object, not from the header's node
 * type. Leaf values go through Marshal, so their byte order and layout follow the machine, just as
 * Serializer writes them. The stream passed in belongs to this reader and is disposed with it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using Tizen.TV.Broadcast.TVService.Types;
using System.Collections;
using System.Collections.Generic;
namespace Tizen.TV.Broadcast.TVService.Core
{
public class Deserializer : IDisposable
{
    /// <summary>
    /// Owned stream: Dispose closes it, and the copy constructor shares it, so disposing either
    /// reader closes it for both.
    /// </summary>
    private Stream stream;
    private bool disposed = false;

    public Deserializer(Stream stream) => this.stream = stream;
    public Deserializer(Deserializer that) => this.stream = that.stream;
    /// <summary>
    /// The stream is disposed on both the Dispose and the finalizer paths; the disposed flag turns
    /// repeated calls into no-ops.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposed)
        {
            return;
        }

        if (disposing)
        {
        }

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

    ~Deserializer()
    {
        Dispose(false);
    }

    public long GetPosition()
    {
        return stream.Position;
    }

    public long GetStreamLength()
    {
        return stream.Length;
    }

    /// <summary>
    /// Accepts 0 through Length inclusive, so seeking to the very end is allowed; anything else
    /// throws before the stream moves.
    /// </summary>
    public void SetPosition(long position)
    {
        if (position > stream.Length || position < 0)
        {
            throw new ArgumentOutOfRangeException();
        }
        stream.Seek(position, SeekOrigin.Begin);
    }

    /// <summary>
    /// Reads exactly Marshal.SizeOf(type) bytes and rebuilds the value by copying them into
    /// unmanaged memory and marshaling them back. Enums are read as a 4-byte int, matching how
    /// WriteStructedObject writes them, so the caller gets a boxed int rather than the enum.
    /// </summary>
    public object DeserializeValue(Type type)
    {
        if (type.GetTypeInfo().IsEnum)
        {
            type = typeof(int);
        }
        int size = Marshal.SizeOf(type);
        var bytes = new byte[size];
        stream.Read(bytes, 0, size);

        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.Copy(bytes, 0, ptr, size);
        object obj = Marshal.PtrToStructure(ptr, type);
        Marshal.FreeHGlobal(ptr);

        return obj;
    }

    /// <summary>
    /// Reads size bytes from the stream but copies no more than the size of value.ValueType into
    /// the memory at value.Value, so a longer payload is consumed and its extra bytes are dropped.
    /// </summary>
    private unsafe void DeserializeValueWrapper(ValueWrapper value, int size)
    {
        var bytes = new byte[size];
        stream.Read(bytes, 0, size);
        IntPtr ptr = new IntPtr(value.Value);
        Marshal.Copy(bytes, 0, ptr, Math.Min(size, System.Runtime.CompilerServices.RuntimeHelpers.SizeOf(value.ValueType.TypeHandle)));
    }

    /// <summary>
    /// Example: bytes 05 04 read as an Int16 on a little-endian machine give 0x0405; shifting right
    /// by 10 gives 1 (LeafVariable), and GetTagFromHeader masks with 0x03FF to get tag 5.
    /// </summary>
    public Formatter.TreeNodeType GetNodeTypeFromHeader(Int16 header)
    {
        Int16 node = (Int16)(header >> 10);
        return (Formatter.TreeNodeType)node;
    }

    /// <summary>
    /// Keeps the low 10 bits, so tags range from 0 to 1023.
    /// </summary>
    public Int16 GetTagFromHeader(Int16 header)
    {
        return (Int16)(header & 0x03FF);
    }

    public Int16 DeserializeHeader()
    {
        return (Int16)DeserializeValue(typeof(Int16));
    }

    /// <summary>
    /// The length counts payload bytes only, excluding the header and this 4-byte field.
    /// </summary>
    public int DeserializeLen()
    {
        return (int)DeserializeValue(typeof(int));
    }

    public long GetStreamPosition()
    {
        return stream.Position;
    }

    /// <summary>
    /// len is a byte count, not a character count.
    /// </summary>
    public string DeserializeStringUTF8(int len)
    {
        byte[] buffer = new byte[len];
        stream.Read(buffer, 0, buffer.Length);
        return System.Text.Encoding.UTF8.GetString(buffer);
    }

    /// <summary>
    /// Decodes big-endian UTF-16, the encoding WriteStringUTF16 writes.
    /// </summary>
    public string DeserializeStringUTF16(int len)
    {
        byte[] buffer = new byte[len];
        stream.Read(buffer, 0, buffer.Length);
        return System.Text.Encoding.BigEndianUnicode.GetString(buffer);
    }

    /// <summary>
    /// Consumes a whole leaf node: the header (discarded) and the length, then the payload. Value
    /// types read Marshal.SizeOf bytes rather than len, and strings read len bytes as UTF-8. Any
    /// other type returns null after reading only the header and length.
    /// </summary>
    public object DeserializePremitive(Type type)
    {
        DeserializeHeader();
        int len = DeserializeLen();
        if (type.GetTypeInfo().IsEnum)
        {
            return DeserializeValue(typeof(int));
        }
        else if (type.GetTypeInfo().IsValueType)
        {
            return DeserializeValue(type);
        }
        else if (type.Equals(typeof(string)))
        {
            return DeserializeStringUTF8(len);
        }

        return null;
    }

    /// <summary>
    /// Fills obj in place from the next node. ISpecialMarshal objects read themselves. For
    /// everything else the header and length are read first, and a zero length leaves obj
    /// untouched. The branch is then picked by runtime type: the wrapper types by name, then
    /// arrays, List`1, SortedDictionary`2, and otherwise tagged fields.
    /// </summary>
    public void DeserializeRunner(object obj)
    {
        Type objType = obj.GetType();
        if (obj is ISpecialMarshal)
        {
            ((ISpecialMarshal)obj).Deserialize(this);
        }
        else
        {
            DeserializeHeader();
            int len = DeserializeLen();
            if (len == 0)
            {
                return;
            }
            if (objType.Name == "ValueWrapper")
            {
                DeserializeValueWrapper((ValueWrapper)(obj), len);
            }
            else if (objType.Name == "StringUTF8Wrapper")
            {
                ((StringUTF8Wrapper)(obj)).Str = this.DeserializeStringUTF8(len).ToString();
            }
            else if (objType.Name == "StringUTF16Wrapper")
            {
                ((StringUTF16Wrapper)(obj)).Str = this.DeserializeStringUTF16(len).ToString();
            }
            else if (objType.IsArray)
            {
                // End of this node's payload; elements are read until the stream reaches it. obj
                // must already hold enough slots, since SetValue does not grow the array.
                long currentPos = stream.Position + len;

                Type elementType = objType.GetElementType();
                int index = 0;
                if (elementType == null || !elementType.GetTypeInfo().IsValueType)
                {
                    throw new ArgumentException("Only ValueType is supported");
                }

                while (stream.Position < currentPos)
                {
                    object value = DeserializeValue(elementType);
                    ((Array)obj).SetValue(value, index);
                    ++index;
                }
            }
            else if (objType.Name == "List`1")
            {
                long currentPos = stream.Position + len;

                IList list = (IList)obj;
                var valueType = objType.GetTypeInfo().GetGenericArguments()[0]; // First argument of list<> should be actual type
                // A List<object> is filled element by element in place. Each existing entry is
                // deserialized into, so the caller must pre-populate the list with instances of
                // the expected types in wire order. An empty list throws ArgumentNullException
                // when the node has content.
                if (valueType.Equals(typeof(Object)))
                {
                    if (list.Count == 0)
                    {
                        throw new System.ArgumentNullException();
                    }
                    System.Collections.IEnumerable enumerable = (IEnumerable)(obj);
                    foreach (object eachObj in enumerable)
                    {
                        if (eachObj is ISpecialMarshal)
                        {
                            ((ISpecialMarshal)eachObj).Deserialize(this);
                        }
                        else
                        {
                            DeserializeRunner(eachObj);
                        }
                    }
                }
                else // List<MyClass>
                {
                    // Value-type elements sit inside one nested untagged leaf. Its own header and
                    // length are read, and values are appended until that inner length is
                    // consumed.
                    if (valueType.GetTypeInfo().IsValueType)
                    {
                        DeserializeHeader();
                        int valueLen = DeserializeLen();
                        long valuePos = stream.Position + valueLen;
                        while (stream.Position < valuePos)
                        {
                            object value = DeserializeValue(valueType);
                            list.Add(value);
                        }
                    }
                    else
                    {
                        // Each element is a whole node. Strings come back through
                        // DeserializePremitive; other types are built with their parameterless
                        // constructor and filled recursively. Null results are not appended.
                        while (stream.Position < currentPos)
                        {
                            object value;
                            if (valueType.Equals(typeof(string)))
                            {
                                value = ((string)this.DeserializePremitive(valueType));
                            }
                            else
                            {
                                value = Activator.CreateInstance(valueType);
                                DeserializeRunner(value);
                            }
                            if (value != null)
                            {
                                list.Add(value);
                            }
                        }
                    }
                }
            }
            else if (objType.Name == "SortedDictionary`2")
            {
                // Entries arrive as alternating key and value nodes; assigning through the indexer
                // means a repeated key keeps the last value.
                long currentPos = stream.Position + len;
                var dict = (IDictionary)(obj);
                Type keyType = objType.GetTypeInfo().GetGenericArguments()[0];
                Type valueType = objType.GetTypeInfo().GetGenericArguments()[1];
                while (stream.Position < currentPos)
                {

                    object key;
                    if (keyType.Equals(typeof(string)) || keyType.GetTypeInfo().IsValueType)
                    {
                        key = this.DeserializePremitive(keyType);
                    }
                    else
                    {
                        key = Activator.CreateInstance(keyType);
                        DeserializeRunner(key);
                    }

                    object value;
                    if (valueType.Equals(typeof(string)) || valueType.GetTypeInfo().IsValueType)
                    {
                        value = this.DeserializePremitive(valueType);
                    }
                    else
                    {
                        value = Activator.CreateInstance(valueType);
                        DeserializeRunner(value);
                    }
                    dict[key] = value;
                }
            }
            else
            {
                // Matches incoming headers to fields by tag. A new header is read only when the
                // previous one was used. When a field has no TagAttribute or a different tag, the
                // field is skipped and the same header is tried against the next field.
                FieldInfo[] fields = objType.GetTypeInfo().GetFields(BindingFlags.Public | BindingFlags.NonPublic | 
                                                                      BindingFlags.Instance);
                bool tagSkip = true;
                Int16 header = 0;
                Int16 Tag = 0;
                foreach (FieldInfo field in fields)
                {
                    if (tagSkip)
                    {
                        header = DeserializeHeader();
                        Tag = GetTagFromHeader(header);
                    }
                    var tagAttr = field.GetCustomAttribute(typeof(TagAttribute), false) as TagAttribute;

                    if (tagAttr == null || Tag != tagAttr.Tag)
                    {
                        tagSkip = false;
                        //There is no header in this field, skip
                        continue;
                    }
                    else
                    {
                        tagSkip = true;
                    }

                    var fieldType = field.FieldType;
                    // Steps back over the 2 header bytes just read so the child read starts at the
                    // node's header.
                    stream.Position = stream.Position - 2;
                    if (fieldType.GetTypeInfo().IsValueType || fieldType.Equals(typeof(string)))
                    {
                        field.SetValue(obj, DeserializePremitive(fieldType));
                    }
                    else if (fieldType.IsArray)
                    {
                        header = DeserializeHeader();
                        len = DeserializeLen();
                        // Peeks at the array node's length, then rewinds past the header and
                        // length (6 bytes) so the recursive call reads them again. Example: a
                        // ushort[] node with length 6 gives an array of 3 elements.
                        stream.Position = stream.Position - 6;
                        Type elementType = fieldType.GetElementType();
                        if (elementType == null || !elementType.GetTypeInfo().IsValueType)
                        {
                            throw new ArgumentException("Only ValueType is supported");
                        }
                        Array array = Array.CreateInstance(elementType, len/Marshal.SizeOf(elementType));
                        field.SetValue(obj, array);
                        DeserializeRunner(array);
                    }
                    else
                    {
                        // Nested objects need a parameterless constructor; the new instance is
                        // attached to the field before it is filled.
                        object data = Activator.CreateInstance(fieldType);
                        field.SetValue(obj, data);
                        DeserializeRunner(data);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Entry point; reading starts from the current stream position.
    /// </summary>
    public void Deserialize(object obj)
    {
        DeserializeRunner(obj);
    }
}
}
