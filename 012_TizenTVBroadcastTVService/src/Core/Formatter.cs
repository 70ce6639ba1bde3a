/*
 * Holds the bytes of one call: Serialize writes objects into inputStream, while received bytes are
 * appended to outputStream by SerOutputStream and read back by Deserialize. Serializer disposes
 * the stream it is given, so Serialize closes inputStream and can run only once per Formatter.
 * GetInputStream still works afterwards because MemoryStream.ToArray works on a closed stream.
 */
using System;
using System.IO;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.Core
{
public class Formatter : IDisposable
{
    /// <summary>
    /// Stored in the top 6 bits of each node header.
    /// </summary>
    public enum TreeNodeType : Int16
    {
        LeafFixed = 0,
        LeafVariable = 1,
        BranchList = 2,
        BranchMap = 3,
    };

    private MemoryStream inputStream;
    private MemoryStream outputStream;
    private bool disposed = false;

    public Formatter()
    {
        inputStream = new MemoryStream();
        outputStream = new MemoryStream();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposed)
        {
            return;
        }

        if (disposing)
        {
        }

        if (inputStream != null)
        {
            Logger.Info("Dispose Formatter's inputStream");
            inputStream.Dispose();
            inputStream = null;
        }

        if (outputStream != null)
        {
            Logger.Info("Dispose Formatter's outputStream");
            outputStream.Dispose();
            outputStream = null;
        }

        disposed = true;
    }

    ~Formatter()
    {
        Dispose(false);
    }

    public byte[] GetInputStream()
    {
        return inputStream.ToArray();
    }

    /// <summary>
    /// Appends the bytes and rewinds to 0 so the next Deserialize starts at the first byte.
    /// </summary>
    public void SerOutputStream(byte[] buffer, int offset, int count)
    {
        outputStream.Write(buffer, offset, count);
        outputStream.Position = 0;

    }

    public byte[] GetOutputStream()
    {
        return outputStream.ToArray();
    }

    public void Serialize(TagAttribute attr, object obj)
    {
        using (Serializer serializer = new Serializer(inputStream))
        {
            serializer.Serialize(attr, obj);
        } // automatically calls serializer's dtor (if Dispose() was implemented)
    }

    public void Deserialize(object obj)
    {
        // Works on a copy starting at outputStream's position, so disposing the Deserializer
        // closes only the copy and outputStream stays usable.
        MemoryStream source = new MemoryStream(outputStream.ToArray());
        source.Position = outputStream.Position;
        using (Deserializer deserializer = new Deserializer(source))
        {
            deserializer.Deserialize(obj);
        } // automatically calls deserializer's dtor (if Dispose() was implemented)
    }

    /// <summary>
    /// Appends every input byte to outputStream and rewinds it, so the serialized data can be read
    /// back with Deserialize.
    /// </summary>
    public void CopyStreamFromInputToOutput()
    {
        for (int i = 0; i < inputStream.Length; ++i)
        {
            outputStream.WriteByte(inputStream.ToArray()[i]);
        }

        outputStream.Position = 0;
    }



}
}
