/*
 * Collects the arguments of one remote call and carries it out over a TVServiceAPIConnection.
 * Callers push values into inList (sent) and outList (filled from the reply), then call Run. Run
 * serializes inList as one list node tagged with the function code and sends it; for synchronous
 * calls it deserializes the reply into outList in place. Load does the same for a reply that
 * arrives in a MessageBuffer on its own. Serializer writes the node format Deserializer reads: a
 * 2-byte header, a 4-byte length patched in after the payload, then the payload.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Tizen.TV.Broadcast.TVService.Types;
using System.Diagnostics;
namespace Tizen.TV.Broadcast.TVService.Core
{
public class MarshalHelperProxy
{
    /// <summary>
    /// Arguments, in the order they are serialized and sent.
    /// </summary>
    public List<object> inList = new List<object>();
    /// <summary>
    /// Reply targets. Deserializer fills existing entries in place, so each entry must already be
    /// an instance of the expected type, in the order of the reply.
    /// </summary>
    public List<object> outList = new List<object>();
    public MarshalHelperProxy() // Constructor
    {

    }

    /// <summary>
    /// The flag travels as a one-byte value, 1 or 0, rather than as bool, whose Marshal.SizeOf is
    /// 4.
    /// </summary>
    public void PushIn(bool obj)
    {
        byte value = 1;

        if (false == obj)
        {
            value = 0;
        }

        inList.Add(value);

        string debuglog = string.Format("PushIn bool = {0}", obj);
        Logger.Info(debuglog);
    }

    public void PushIn(object obj)
    {
        inList.Add(obj);

        string debuglog = string.Format("PushIn obj = {0}", obj);
        Logger.Info(debuglog);
    }

    /// <summary>
    /// Each list gets its own boxed byte, so the reply cannot change the caller's variable; the log
    /// shows 1 or 0 rather than the bool.
    /// </summary>
    public void PushInOut(bool obj)
    {
        byte value = 1;

        if (false == obj)
        {
            value = 0;
        }

        inList.Add(value);
        outList.Add(value);

        string debuglog = string.Format("Push InOut bool obj = {0}", value);
        Logger.Info(debuglog);
    }

    /// <summary>
    /// Adds the same object to both lists, so a reference-type argument is sent and then updated in
    /// place from the reply.
    /// </summary>
    public void PushInOut(object obj)
    {
        inList.Add(obj);
        outList.Add(obj);

        string debuglog = string.Format("Push InOut obj = {0}", obj);
        Logger.Info(debuglog);
    }

    public void PushOut(bool obj)
    {
        byte value = 1;

        if (false == obj)
        {
            value = 0;
        }

        outList.Add(value);

        string debuglog = string.Format("PushOut bool obj = {0}", value);
        Logger.Info(debuglog);
    }

    public void PushOut(object obj)
    {
        outList.Add(obj);

        string debuglog = string.Format("PushOut obj = {0}", obj);
        Logger.Info(debuglog);
    }

    /// <summary>
    /// Returns true when an async call was sent or a sync call was answered. Async calls never read
    /// a reply, so outList is left as it was. Sync calls read the whole reply buffer and
    /// deserialize it into outList. A failed sync call logs at fatal level and returns false
    /// without touching outList.
    /// </summary>
    public bool Run(TVServiceAPIConnection IPCConnection, string interfaceName, string methodName, Int16 functionCode, bool asyncCall)
    {
        string debuglog = string.Format("@@@ Run {0}", methodName);
        Logger.Debug(debuglog);

        Formatter formatter = new Formatter();
        TagAttribute tagdata = new TagAttribute(functionCode);

        // inList is a List<object>, so it is written as one BranchList node tagged with
        // functionCode, with each element as an untagged child node.
        formatter.Serialize(tagdata, inList);

        using (MessageBuffer arg_buffer = new MessageBuffer())
        using (MessageBuffer reply_buffer = new MessageBuffer())
        {
            arg_buffer.PushConcatenated(formatter.GetInputStream());

            string debuglog2 = string.Format("@@@ inList size = {0}, outList.size = {1}", inList.Count, outList.Count);
            Logger.Debug(debuglog2);

            bool result = false;

            if (asyncCall == true)
            {
                result = IPCConnection.CallAsync(interfaceName, functionCode, arg_buffer);
            }
            else
            {
                if (IPCConnection.Call(interfaceName, functionCode, arg_buffer, reply_buffer) == true)
                {
                    // The reply's total size sizes the byte array, so the whole concatenated reply
                    // is read in one go.
                    UInt32 fullbuffersize = MessageBuffer.TCMessageBuffer_GetFullBufferSize(reply_buffer.Handle);

                    byte[] buffer = new byte[fullbuffersize];
                    reply_buffer.ReadConcatenated(buffer, (int)fullbuffersize, 0);

                    // Appending rewinds the output stream to 0, so deserialization starts at the
                    // reply's first byte.
                    formatter.SerOutputStream(buffer, 0, (int)fullbuffersize);
                    formatter.Deserialize(outList);

                    result = true;
                }
                else
                {
                    result = false;
                    Logger.Fatal("@@@ IPCConnection.Call false");
                }
            }

            if (formatter != null)
            {
                formatter.Dispose();
            }

            return result;
        }
    }

    /// <summary>
    /// Fills outList from a buffer received outside Run, using the same steps as Run's reply path.
    /// It always returns true; any failure surfaces as an exception.
    /// </summary>
    public bool Load(MessageBuffer buffer)
    {
        Formatter formatter = new Formatter();

        UInt32 size = MessageBuffer.TCMessageBuffer_GetFullBufferSize(buffer.Handle);

        byte[] buf = new byte[size];

        buffer.ReadConcatenated(buf, (int)size, 0);
        formatter.SerOutputStream(buf, 0, (int)size);

        formatter.Deserialize(outList);
        formatter.Dispose();

        return true;
    }
	
    /// <summary>
    /// Empties and drops both lists; after this any Push, Run or Load call throws
    /// NullReferenceException, so it must be the last call on the object.
    /// </summary>
    public void Destroy()
    {
	     Logger.Fatal("call MarshalHelperProxy.Destroy ");
        inList.Clear();
        outList.Clear();
        inList.TrimExcess();
        outList.TrimExcess();
        inList = null;
        outList = null;
    }
}
/// <summary>
/// Writes objects as nested nodes: a header, a 4-byte length placeholder, the payload, then the
/// placeholder is overwritten with the payload size. Like Deserializer, it owns its stream and
/// disposes it on Dispose or finalization.
/// </summary>
public class Serializer : IDisposable
{
    private Stream stream;
    private bool disposed = false;

    public Serializer(Stream stream) => this.stream = stream;
    public Serializer(Serializer that) => this.stream = that.stream;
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

    ~Serializer()
    {
        Dispose(false);
    }

    public int GetStreamPosition()
    {
        return (int)stream.Position;
    }
    public int GetStreamLength()
    {
        return (int)stream.Length;
    }

    /// <summary>
    /// Copies the value's marshaled bytes to the stream; enums are first converted to int so they
    /// take 4 bytes. Struct bytes follow Marshal's layout rules, not the managed layout.
    /// </summary>
    public void WriteStructedObject(object obj)
    {
        Type objType = obj.GetType();
        // Enum to primitivetype
        if (objType.GetTypeInfo().IsEnum)
        {
            obj = (int)(obj);
        }

        int size = Marshal.SizeOf(obj);
        var bytes = new Byte[size];

        IntPtr pObj = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(obj, pObj, false);
        Marshal.Copy(pObj, bytes, 0, size);
        Marshal.FreeHGlobal(pObj);

        stream.Write(bytes, 0, size);
    }

    public void WriteStringUTF8(string str)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
        stream.Write(bytes, 0, bytes.Length);
    }

    public void WriteStringUTF16(string str)
    {
        // Big-endian UTF-16, matching DeserializeStringUTF16.
        byte[] bytes = System.Text.Encoding.BigEndianUnicode.GetBytes(str);
        stream.Write(bytes, 0, bytes.Length);
    }

    public void WriteDummyLength() // Reserve 4byte
    {
        stream.WriteByte(0);
        stream.WriteByte(0);
        stream.WriteByte(0);
        stream.WriteByte(0);
    }

    /// <summary>
    /// Overwrites the 4 bytes at position with len, then returns to the end of the stream so later
    /// writes append. Callers pass the payload size: stream length minus the placeholder position
    /// minus the placeholder's own 4 bytes.
    /// </summary>
    public void Writelenth(long position, int len)
    {
        object obj = len;
        int iLen = Marshal.SizeOf(obj);
        var tempBuf = new Byte[iLen];

        IntPtr temp = Marshal.AllocHGlobal(iLen);

        Marshal.StructureToPtr(obj, temp, false);
        Marshal.Copy(temp, tempBuf, 0, iLen);
        Marshal.FreeHGlobal(temp);

        stream.Position = position;
        stream.Write(tempBuf, 0, iLen);
        stream.Position = stream.Length;
    }

    /// <summary>
    /// Packs the node type into bits 10 to 15 and the tag into bits 0 to 9 of a 16-bit header,
    /// written low byte first. Example: LeafVariable (1) with tag 5 gives high byte 1&lt;&lt;2 = 4
    /// and low byte 5, written as 05 04. A null tag writes tag 0, and tag bits above the tenth are
    /// dropped.
    /// </summary>
    public void WriteHeader(Formatter.TreeNodeType nodeType, TagAttribute tagAttr)
    {
        var header = new Byte[2];
        if (tagAttr == null)
        {
            header[0] = (byte)(((Int16)nodeType & 0x003F) << 2);
            header[1] = 0;
        }
        else
        {
            header[0] = (byte)(((Int16)nodeType & 0x003F) << 2 | (tagAttr.Tag & 0x300) >> 8);
            header[1] = (byte)(tagAttr.Tag);
        }
        stream.WriteByte(header[1]);
        stream.WriteByte(header[0]);
    }

    /// <summary>
    /// Assumes the stream is a MemoryStream; another stream type throws InvalidCastException. Logs
    /// one byte per line in decimal.
    /// </summary>
    public void PrintMemoryStream()
    {
        int i = 0;
        for (i = 0; i < (int)stream.Length; i++)
        {
            string debuglog = string.Format("{0:d} ", (((System.IO.MemoryStream)(stream)).ToArray())[i]);
            Logger.Debug(debuglog);
        }
        Logger.Debug("");
    }

    public void PrintMemoryStream(string msg)
    {
        Logger.Debug(msg);
        PrintMemoryStream();
    }

    /// <summary>
    /// Writes obj and everything beneath it. ISpecialMarshal objects write themselves; otherwise
    /// the branch is picked by runtime type. Example: an int 7 with tag 2 becomes header 02 04,
    /// length 04 00 00 00 and payload 07 00 00 00 on a little-endian machine, 10 bytes in all.
    /// </summary>
    protected void SerializeRunner(TagAttribute objTagData, object obj)
    {
        Type objType = obj.GetType();
        long lenPos = stream.Position;
        if (obj is ISpecialMarshal)
        {
            ((ISpecialMarshal)obj).Serialize(this, objTagData);
        }
        else
        {
            if (objType.GetTypeInfo().IsValueType)
            {
                // set LeafVariable header
                WriteHeader(Formatter.TreeNodeType.LeafVariable, objTagData);
                // Write length 0 dummy
                lenPos = stream.Position;
                WriteDummyLength();
                // Serialize value
                WriteStructedObject(obj);
                // Write length
                Writelenth(lenPos, (int)(stream.Length - lenPos) - 4);
            }
            else if (objType.Equals(typeof(string)))
            {
                // set LeafVariable header
                WriteHeader(Formatter.TreeNodeType.LeafVariable, objTagData);
                // Write length 0 dummy
                lenPos = stream.Position;
                WriteDummyLength();
                // Serialize value
                WriteStringUTF8(obj as string);
                // Write length
                Writelenth(lenPos, (int)(stream.Length - lenPos) - 4);
            }
            else if (objType.Name == "StringUTF8Wrapper")
            {
                // set LeafVariable header
                WriteHeader(Formatter.TreeNodeType.LeafVariable, objTagData);
                // Write length 0 dummy
                lenPos = stream.Position;
                WriteDummyLength();
                // Serialize value
                WriteStringUTF8((obj as StringUTF8Wrapper).Str);
                // Write length
                Writelenth(lenPos, (int)(stream.Length - lenPos) - 4);
            }
            else if (objType.Name == "StringUTF16Wrapper")
            {
                // set LeafVariable header
                WriteHeader(Formatter.TreeNodeType.LeafVariable, objTagData);
                // Write length 0 dummy
                lenPos = stream.Position;
                WriteDummyLength();
                // Serialize value
                WriteStringUTF16((obj as StringUTF16Wrapper).Str);
                // Write length
                Writelenth(lenPos, (int)(stream.Length - lenPos) - 4);
            }
            else if (objType.IsArray)
            {
                // set LeafVariable header
                WriteHeader(Formatter.TreeNodeType.LeafVariable, objTagData);
                // Write length 0 dummy
                lenPos = stream.Position;
                WriteDummyLength();
                // Serialize value
                Type elementType = objType.GetElementType();
                Array arr = (Array)obj;
                // Should Only ValueType
                if (elementType == null || !elementType.GetTypeInfo().IsValueType)
                {
                    throw new ArgumentException("Only ValueType is supported");
                }

                foreach (var item in arr)
                {
                    WriteStructedObject(item);
                }
                // Write length
                Writelenth(lenPos, (int)(stream.Length - lenPos) - 4);
            }
            else if (objType.Name == "List`1")
            {
                // set BranchList header
                WriteHeader(Formatter.TreeNodeType.BranchList, objTagData);
                // Write length 0 dummy
                lenPos = stream.Position;
                WriteDummyLength();
                // Serialize value
                var valueType = objType.GetTypeInfo().GetGenericArguments()[0]; // First argument of list<> should be actual type
                IList list = (IList)obj;
                System.Collections.IEnumerable enumerable = (IEnumerable)(obj);
                // An empty list writes no children and leaves a length of 0, which Deserializer
                // treats as nothing to read.
                if (list.Count != 0) // List<MyClass>
                {
                    // Value-type elements are packed back to back inside one nested untagged
                    // LeafVariable node.
                    if (valueType.GetTypeInfo().IsValueType)
                    {
                        long tempPosition = stream.Position;
                        WriteHeader(Formatter.TreeNodeType.LeafVariable, null);
                        tempPosition = stream.Position;
                        WriteDummyLength();
                        foreach (object value in enumerable)
                        {
                            WriteStructedObject(value);
                        }
                        Writelenth(tempPosition, (int)(stream.Length - tempPosition) - 4);
                    }
                    else
                    {
                        foreach (object value in enumerable)
                        {
                            SerializeRunner(null, value);
                        }
                    }
                }
                // Write length
                Writelenth(lenPos, (int)(stream.Length - lenPos) - 4);
            }
            else if (objType.Name == "SortedDictionary`2")
            {
                // set BranchList header
                WriteHeader(Formatter.TreeNodeType.BranchList, objTagData);
                // Write length 0 dummy
                lenPos = stream.Position;
                WriteDummyLength();
                // Serialize value
                var dict = (IDictionary)obj;
                // Keys and values alternate as untagged child nodes, in the dictionary's sorted
                // order, under a BranchList header.
                foreach (DictionaryEntry value in dict)
                {
                    SerializeRunner(null, value.Key);
                    SerializeRunner(null, value.Value);
                }
                // Write length
                Writelenth(lenPos, (int)(stream.Length - lenPos) - 4);
            }
            else
            {
                // Every instance field, public or not, is written in the order reflection returns
                // them.
                FieldInfo[] fields = objType.GetTypeInfo().GetFields(BindingFlags.Public | BindingFlags.NonPublic |
                                                                      BindingFlags.Instance);

                // set BranchList header
                WriteHeader(Formatter.TreeNodeType.BranchList, objTagData);
                // Write length 0 dummy
                lenPos = stream.Position;
                WriteDummyLength();
                // Serialize value
                foreach (FieldInfo field in fields)
                {
                    var tagAttr = field.GetCustomAttribute(typeof(TagAttribute), false) as TagAttribute;
                    object child = field.GetValue(obj);
                    // A null field is written as an empty UTF-8 string node, and a field with no
                    // TagAttribute gets tag 0.
                    SerializeRunner(tagAttr, child ?? string.Empty);
                }
                // Write length
                Writelenth(lenPos, (int)(stream.Length - lenPos) - 4);
            }
        }
    }

    public void Serialize(TagAttribute attr, object obj)
    {
        SerializeRunner(attr, obj);
    }
}
}
