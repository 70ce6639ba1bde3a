// Stand-in for the platform's Tizen.Applications.Messages.MessagePort: an in-process registry of listening ports; Send delivers to the port listening under that name.
using System;
using System.Collections.Generic;

namespace Tizen.Applications.Messages
{
    public partial class MessagePort
    {
        private static readonly Dictionary<string, MessagePort> listening = new Dictionary<string, MessagePort>();

        /// <summary>
        /// trusted is ignored; on the platform a trusted port accepts only applications signed with
        /// the same certificate.
        /// </summary>
        public MessagePort(string portName, bool trusted)
        {
            PortName = portName;
        }

        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public string PortName { get; }

        public void Listen()
        {
            lock (listening)
            {
                if (listening.TryGetValue(PortName, out MessagePort port) && port != this)
                {
                    throw new InvalidOperationException("port already in use: " + PortName);
                }
                listening[PortName] = this;
            }
        }

        public void StopListening()
        {
            lock (listening)
            {
                if (!listening.TryGetValue(PortName, out MessagePort port) || port != this)
                {
                    throw new InvalidOperationException("port not listening: " + PortName);
                }
                listening.Remove(PortName);
            }
        }

        public void Send(Bundle message, string remoteAppId, string remotePortName)
        {
            MessagePort remote;
            lock (listening)
            {
                // remoteAppId only goes into the error text; the platform sends to that
                // application's port.
                if (message == null || remotePortName == null || !listening.TryGetValue(remotePortName, out remote))
                {
                    throw new InvalidOperationException("no port listening: " + remoteAppId + "/" + remotePortName);
                }
            }
            remote.MessageReceived?.Invoke(remote, new MessageReceivedEventArgs(message));
        }
    }

    public partial class MessageReceivedEventArgs : EventArgs
    {
        internal MessageReceivedEventArgs(Bundle message)
        {
            Message = message;
        }

        public Bundle Message { get; }
    }
}
