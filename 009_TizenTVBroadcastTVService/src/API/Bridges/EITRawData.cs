/*
 * Exposes one shared EITRawData proxy for the whole process, built on first use with
 * double-checked locking. InitTVSConnection has to run first, because the constructor waits on
 * that connection until the remote interface is ready.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class EITRawData : IEITRawData
    {
        private static EITRawData _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private string _interfaceName = "com.quavilor.IEITRawData";
        private static object looker = new object();

        protected EITRawData()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static EITRawData Instance()
        {
            // The outer test lets callers skip the lock after creation, and the inner test keeps a
            // racing thread from building a second proxy.
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new EITRawData();
                    }
                }
            }
            return _instance;
        }

        public unsafe int GetRawEpgDataUsingAlloc(UInt16 in_tsid, UInt16 in_onid, UInt16 in_sid, TTRawEpgData out_raw_epg_data)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(in_tsid);
            helper.PushIn(in_onid);
            helper.PushIn(in_sid);
            helper.PushOut(out_raw_epg_data);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetRawEpgDataUsingAlloc", (short)EFunctionCode_IEITRawData.FC_GETRAWEPGDATAUSINGALLOC, false) ? ret : -1;
        }

        public unsafe int GetRawEpgDataUsingAlloc(UInt16 in_tsid, UInt16 in_onid, UInt16 in_sid, UInt16 in_event_id, TTRawEpgData out_raw_epg_data)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(in_tsid);
            helper.PushIn(in_onid);
            helper.PushIn(in_sid);
            helper.PushIn(in_event_id);
            helper.PushOut(out_raw_epg_data);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetRawEpgDataUsingAlloc", (short)EFunctionCode_IEITRawData.FC_GETRAWEPGDATAUSINGALLOC_2, false) ? ret : -1;
        }

        public unsafe int GetRawEpgDataUsingAlloc(UInt16 in_tsid, UInt16 in_onid, UInt16 in_sid, UInt32 in_start_time, UInt32 in_duration, TTRawEpgData out_raw_epg_data)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(in_tsid);
            helper.PushIn(in_onid);
            helper.PushIn(in_sid);
            helper.PushIn(in_start_time);
            helper.PushIn(in_duration);
            helper.PushOut(out_raw_epg_data);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetRawEpgDataUsingAlloc", (short)EFunctionCode_IEITRawData.FC_GETRAWEPGDATAUSINGALLOC_3, false) ? ret : -1;
        }

        public unsafe int GetRawEpgDataUsingAlloc(Int32 in_handle, TTRawEpgData out_raw_epg_data)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(in_handle);
            helper.PushOut(out_raw_epg_data);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetRawEpgDataUsingAlloc", (short)EFunctionCode_IEITRawData.FC_GETRAWEPGDATAUSINGALLOC_4, false) ? ret : -1;
        }
    }
}
