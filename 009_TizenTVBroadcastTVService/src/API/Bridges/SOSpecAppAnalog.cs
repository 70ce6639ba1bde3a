/*
 * Reads analog spec values from the TV service through one shared proxy and converts the raw int
 * it receives into the caller's type. Get calls the private t_Get, which sends only the tag and
 * reads an int back. Get then picks an enum conversion or a general value-type conversion from the
 * runtime type of the value passed in. InitTVSConnection must store the connection before the
 * first Instance call, since the constructor uses it.
 */
using System;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public partial class SOSpecAppAnalog : ISOSpecAppAnalog
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Double-checked creation: the outer null test skips the lock once the proxy exists, and
        /// the inner test stops a second thread that waited on the lock from building another one.
        /// </summary>
        public static SOSpecAppAnalog Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new SOSpecAppAnalog();
                    }
                }
            }
            return _instance;
        }

        protected SOSpecAppAnalog()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }
        /// <summary>
        /// If the remote read fails, Get returns false at once and leaves value untouched.
        /// </summary>
        public bool Get<T>(ESOSpecAnalogTag tag, ref T value)
        {
            int localValue = 0;
            bool returnValue = false;

            returnValue = t_Get(tag, ref localValue);
            if (returnValue == false)
            {
                return false;
            }

            // The target type comes from value's runtime type, so value must hold an object:
            // GetType on a null value throws NullReferenceException.
            Type returnType = value.GetType();

            if (returnType.IsEnum == true)
            {
                // Enum.ToObject maps the raw int onto T; a raw 2 becomes the member whose value is
                // 2, and an int with no matching member still converts to an unnamed value of T.
                value = (T)Enum.ToObject(typeof(T), localValue);
                returnValue = true;
            }
            else if (returnType.IsValueType == true)
            {
                // Convert.ChangeType narrows or widens the raw int: 1 for a bool target gives
                // true, while 300 for a byte target throws OverflowException instead of returning
                // false.
                object obj = Convert.ChangeType(localValue, typeof(T));
                if (obj == null)
                {
                    returnValue = false;
                }
                else
                {
                    value = (T)obj;
                    returnValue = true;
                }
            }
            // For targets that are neither enums nor value types, value is left as it was and the
            // result of t_Get stands.
            return returnValue;
        }

        private static SOSpecAppAnalog _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        /// <summary>
        /// This is an instance field, but field initializers run before the constructor body, so it
        /// is already set when the constructor passes it to the connection.
        /// </summary>
        private string _interfaceName = "com.quavilor.ISOSpecAppAnalog";
        private static object looker = new object();

        /// <summary>
        /// Unlike the handle-keyed bridges, no profile or sub id is pushed; the tag is the only
        /// input.
        /// </summary>
        private unsafe bool t_Get(ESOSpecAnalogTag tag, ref int value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            // o0 is seeded from value, so an untouched reply returns the caller's value; it is
            // copied back even when Run fails, though Get ignores it in that case.
            int o0 = value;
            helper.PushIn(tag);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "t_Get", (short)EFunctionCode_ISOSpecAppAnalog.FC_T_GET, false);
            value = o0;
            return ok && ret == 0;
        }
    }
}
