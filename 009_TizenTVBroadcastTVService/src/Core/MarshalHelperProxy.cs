/*
 * Builds and runs one remote call: the caller queues arguments with the Push methods, Run
 * serializes inList as a single list node tagged with the function code and sends it over the
 * connection, and for a synchronous call deserializes the reply into the objects already in
 * outList. Booleans are queued as one byte, 1 or 0. Because outList is filled in place, it must
 * hold prepared instances in the order the reply carries them; Load fills the same list from a
 * buffer obtained another way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.Core
{
    public class MarshalHelperProxy
    {
        /// <summary>
        /// Arguments to send, serialized in the order they were pushed.
        /// </summary>
        public List<Object> inList = new List<Object>();
        /// <summary>
        /// Targets for the reply; each entry is deserialized in place rather than replaced.
        /// </summary>
        public List<Object> outList = new List<Object>();

        public MarshalHelperProxy()
        {
        }

        /// <summary>
        /// Queues a bool as byte 1 or 0 so it goes on the wire as a single-byte leaf.
        /// </summary>
        public void PushIn(bool obj)
        {
            byte newObj = 0x01;
            if (obj == false)
                newObj = 0x00;
            inList.Add(newObj);
            string inTrace = string.Format("PushIn bool = {0}", obj);
            Logger.Info(inTrace);

        }
        public void PushIn(Object obj)
        {
            inList.Add(obj);
            string inTrace = string.Format("PushIn obj = {0}", obj);
            Logger.Info(inTrace);

        }
        public void PushInOut(bool obj)
        {
            byte newObj = 0x01;
            if (obj == false)
                newObj = 0x00;
            inList.Add(newObj);
            outList.Add(newObj);
            string inTrace = string.Format("Push InOut bool obj = {0}", newObj);
            Logger.Info(inTrace);
        }
        /// <summary>
        /// The same reference goes into both lists, so one instance is sent and then filled with
        /// the returned data.
        /// </summary>
        public void PushInOut(Object obj)
        {
            inList.Add(obj);
            outList.Add(obj);
            string inTrace = string.Format("Push InOut obj = {0}", obj);
            Logger.Info(inTrace);
        }
        public void PushOut(bool obj)
        {
            byte newObj = 0x01;
            if (obj == false)
                newObj = 0x00;
            outList.Add(newObj);
            string inTrace = string.Format("PushOut bool obj = {0}", newObj);
            Logger.Info(inTrace);
        }
        public void PushOut(Object obj)
        {
            outList.Add(obj);
            string inTrace = string.Format("PushOut obj = {0}", obj);
            Logger.Info(inTrace);
        }

        public bool Run(TVServiceAPIConnection IPCConnection, string interfaceName, string methodName, short functionCode, bool asyncCall)
        {
            //serialize input
            string asyncCall_print= string.Format("@@@ Run {0}", methodName);
            Logger.Debug(asyncCall_print);

            Formatter f = new Formatter();
            // The function code becomes the tag of the outer list node; only its low ten bits fit
            // in the header.
            TagAttribute ta = new TagAttribute(functionCode);
            f.Serialize(ta, inList);

            using (MessageBuffer input = new MessageBuffer())
            using (MessageBuffer output = new MessageBuffer())
            {
                input.PushConcatenated(f.GetInputStream());

                MessageBuffer.TCMessageBuffer_Print(input.Handle);

                string inListSizeOut = string.Format("@@@ inList size = {0}, outList.size = {1}", inList.Count, outList.Count);
                Logger.Debug(inListSizeOut);
                bool result = false;

                // An asynchronous call only sends; outList is left untouched and the result
                // reflects CallAsync alone.
                if (asyncCall == true)
                {
                    result = IPCConnection.CallAsync(interfaceName, functionCode, input);
                }
                else
                {
                    result = IPCConnection.Call(interfaceName, functionCode, input, output);
                    // deserialize output
                    if (result == true)
                    {
                        // The whole reply is copied out of the native buffer and handed to the
                        // Formatter, whose Deserialize then starts at byte 0.
                        int bufferSize = (int)MessageBuffer.TCMessageBuffer_GetFullBufferSize(output.Handle);
                        byte[] buffer = new byte[bufferSize];
                        output.ReadConcatenated(buffer, bufferSize, 0);

                        MessageBuffer.TCMessageBuffer_Print(output.Handle);

                        f.SerOutputStream(buffer, 0, bufferSize);
                        f.Deserialize(outList);
                        result = true;

                    }
                    else
                    {
                        result = false;
                        Logger.Fatal("@@@ IPCConnection.Call false");
                    }
                }

                if (f != null)
                {
                    f.Dispose();
                }
                return result;
            }
        }

        /// <summary>
        /// Fills outList from a buffer that already holds a reply; it returns true unless
        /// deserialization throws, and the buffer is left for the caller to dispose.
        /// </summary>
        public bool Load(MessageBuffer buffer)
        {
            Formatter f = new Formatter();

            int bufferSize = (int)MessageBuffer.TCMessageBuffer_GetFullBufferSize(buffer.Handle);
            byte[] bufferArray = new byte[bufferSize];
            buffer.ReadConcatenated(bufferArray, bufferSize, 0);
            f.SerOutputStream(bufferArray, 0, bufferSize);
            f.Deserialize(outList);
            f.Dispose();
            return true;
        }
        /* 전송 종료 후 MarshalHelperProxy를 해제한다 */
        public void Destroy()
        {
            // After this both lists are null, so any later Push, Run or Load on this instance
            // throws NullReferenceException.
            Logger.Fatal("call MarshalHelperProxy.Destroy ");
            inList.Clear();
            outList.Clear();
            inList.TrimExcess();
            outList.TrimExcess();
            inList = null;
            outList = null;
        }
    }
}
