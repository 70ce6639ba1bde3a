/*
 * Supplies one lazily created ConfigApp proxy. It also offers a generic Get that reads an integer
 * configuration value for a tag and converts it to the caller's type. InitTVSConnection must run
 * before the first Instance call, because the constructor waits on that connection.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using System;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public partial class ConfigApp : IConfigApp
    {
        private static ConfigApp _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IConfigApp";
        private static object looker = new object();

        protected ConfigApp()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static ConfigApp Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new ConfigApp();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// value must be non-null, because its runtime type selects the conversion path. An enum
        /// target receives the member whose underlying value equals the integer read, so 2 gives
        /// the member numbered 2. Other value types go through Convert.ChangeType, so 5 becomes 5.0
        /// for double, and a number outside the target's range, such as 300 for byte, throws
        /// OverflowException. On these two paths a successful read returns true. For reference types,
        /// value stays unchanged and the read's own result is returned.
        /// </summary>
        public bool Get<T>(EConfigAppTag tag, ref T value)
        {
            int getValue = 0;
            bool rValue = t_Get(tag, ref getValue);
            if (!rValue)
                return false;
            Type type = value.GetType();
            if (type.IsEnum)
            {
                value = (T)Enum.ToObject(typeof(T), getValue);
                rValue = true;
            }
            else if (type.IsValueType)
            {
                object rT = Convert.ChangeType(getValue, typeof(T));
                if (rT == null)
                {
                    rValue = false;
                }
                else
                {
                    value = (T)rT;
                    rValue = true;
                }
            }
            return rValue;
        }

        private unsafe bool t_Get(EConfigAppTag tag, ref int value)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = value;
            helper.PushIn(tag);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "t_Get", (short)EFunctionCode_IConfigApp.FC_T_GET, false);
            value = o0;
            return ok && ret == 0;
        }
    }
}
