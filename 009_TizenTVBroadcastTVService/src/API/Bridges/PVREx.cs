/*
 * Singleton bridge to the remote recording-extension interface. Its calls carry no per-instance
 * prefix; they push their arguments in order, register output holders, run the IPC call, and
 * return the service result or -1 on transport failure.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	internal class PVREx : IPVREx
	{
		private static PVREx _instance;

		private static TVServiceAPIConnection _pTVSConnection;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IPVREx";

		protected PVREx()
		{
			// Requires InitTVSConnection first, since the connection is dereferenced here.
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			PVREx._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Double-checked creation. The outer null test skips the lock once the instance exists.
		/// The inner test catches a thread that created it between the two checks. Both return
		/// paths yield the same stored object.
		/// </summary>
		public static PVREx Instance()
		{
			if (PVREx._instance == null)
			{
				lock (PVREx.looker)
				{
					if (PVREx._instance == null)
					{
						PVREx._instance = new PVREx();
						return PVREx._instance;
					}
				}
			}
			return PVREx._instance;
		}

		/// <summary>
		/// Sends only the file name and returns the service's result code.
		/// </summary>
		public unsafe int MakeThumbnailFrameFileStart(string fileName)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(fileName);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "MakeThumbnailFrameFileStart", (short)EFunctionCode_IPVREx.FC_MAKETHUMBNAILFRAMEFILESTART, false) ? ret : -1;
		}

		/// <summary>
		/// Both lists are registered as outputs and filled by Run from the reply, in the order size
		/// then codec type.
		/// </summary>
		public unsafe int GetThumbnailFrameFileInfo(List<int> size, List<int> codecType)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(size);
			helper.PushOut(codecType);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetThumbnailFrameFileInfo", (short)EFunctionCode_IPVREx.FC_GETTHUMBNAILFRAMEFILEINFO, false) ? ret : -1;
		}

		/// <summary>
		/// The answer comes back through o0, a local copy of the ref parameter whose address can be
		/// taken. It is copied to result after Run, so on failure the caller sees whatever o0 then
		/// holds.
		/// </summary>
		public unsafe int CheckAvailableTunerToRecord(ulong serviceId, ref int result)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = result;
			helper.PushIn(serviceId);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckAvailableTunerToRecord", (short)EFunctionCode_IPVREx.FC_CHECKAVAILABLETUNERTORECORD, false);
			result = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the service id; the caller's list is filled with candidate tuner entries from the
		/// reply.
		/// </summary>
		public unsafe int GetCandidateTunerList(ulong serviceId, List<TCTunerInfo> tunerInfoList)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(serviceId);
			helper.PushOut(tunerInfoList);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetCandidateTunerList", (short)EFunctionCode_IPVREx.FC_GETCANDIDATETUNERLIST, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the screen and service ids. It then gets back a list of conflicting handles and a
		/// flag through isAll, which is copied back after Run.
		/// </summary>
		public unsafe int GetConflictRecordListForChannelChange(int screenId, ulong serviceId, List<TVSHandle> conflictRecordList, ref bool isAll)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = isAll;
			helper.PushIn(screenId);
			helper.PushIn(serviceId);
			helper.PushOut(conflictRecordList);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetConflictRecordListForChannelChange", (short)EFunctionCode_IPVREx.FC_GETCONFLICTRECORDLISTFORCHANNELCHANGE, false);
			isAll = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Same shape as the channel-change query, but it takes a source type instead of a service
		/// id.
		/// </summary>
		public unsafe int GetConflictRecordListForSourceChange(int screenId, int sourceType, List<TVSHandle> conflictRecordList, ref bool isAll)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = isAll;
			helper.PushIn(screenId);
			helper.PushIn(sourceType);
			helper.PushOut(conflictRecordList);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetConflictRecordListForSourceChange", (short)EFunctionCode_IPVREx.FC_GETCONFLICTRECORDLISTFORSOURCECHANGE, false);
			isAll = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the file name and reads a boolean answer back through a local copy of the ref
		/// parameter.
		/// </summary>
		public unsafe int IsFileRecordedLocal(string fileName, ref bool result)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = result;
			helper.PushIn(fileName);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "IsFileRecordedLocal", (short)EFunctionCode_IPVREx.FC_ISFILERECORDEDLOCAL, false);
			result = o0;
			return ok ? ret : -1;
		}
	}
}
