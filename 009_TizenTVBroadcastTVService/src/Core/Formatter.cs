/*
 * Holds the two byte buffers of one call: Serialize writes a request tree into inputStream and
 * GetInputStream hands those bytes out, while SerOutputStream stores received bytes in
 * outputStream and Deserialize reads them back into objects. Each of these goes through a
 * short-lived Serializer or Deserializer.
 */
using System;
using System.IO;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.Core
{
    public class Formatter : IDisposable
    {
        /// <summary>
        /// Node kinds stored in the top six bits of every header.
        /// </summary>
        public enum TreeNodeType : short
        {
            LEAF_FIXED = 0x00,
            LEAF_VAR = 0x01,
            BRANCH_LIST = 0x02,
            BRANCH_MAP = 0x03,
        }
        private MemoryStream inputStream;
        private MemoryStream outputStream;

        private bool disposed = false;

        public Formatter()
        {
            this.inputStream = new MemoryStream();
            this.outputStream = new MemoryStream();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
                ;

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

        ~Formatter() { Dispose(false); }

        public byte[] GetInputStream()
        {
            return this.inputStream.ToArray();
        }

        /// <summary>
        /// Writes at the current position and then rewinds to 0, so a following Deserialize starts
        /// at the first byte; a second call overwrites from the start rather than appending.
        /// </summary>
        public void SerOutputStream(byte[] buffer, int offset, int count)
        {
            this.outputStream.Write(buffer, offset, count);
            this.outputStream.Position = 0;
        }

        public byte[] GetOutputStream()
        {
            return this.outputStream.ToArray();
        }

        public void Serialize(TagAttribute attr, object obj)
        {
            // Disposing the Serializer closes inputStream, so a second Serialize on the same
            // Formatter writes to a closed stream and throws; GetInputStream still works because
            // MemoryStream.ToArray is allowed on a closed stream.
            using (Serializer s = new Serializer(inputStream))
            {
                s.Serialize(attr, obj);
            }
        }
        public void Deserialize(object obj)
        {
            // Reads from a copy starting at outputStream's position, so the Deserializer can close
            // its stream without affecting outputStream and the same bytes can be read again.
            MemoryStream source = new MemoryStream(outputStream.ToArray());
            source.Position = outputStream.Position;
            using (Deserializer s = new Deserializer(source))
            {
                s.Deserialize(obj);
            }
        }

        public void CopyStreamFromInputToOutput()
        {
            // Copies inputStream's bytes up to its length and rewinds outputStream, so the request
            // bytes can be deserialized directly.
            for (int i = 0; i < this.inputStream.Length; i++)
            {
                this.outputStream.WriteByte(inputStream.GetBuffer()[i]);
            }
            this.outputStream.Position = 0;
        }
    }
}
