/*
 * Wraps the remote recording interface for one recording, identified by a service id and a record
 * type. Instance caches one wrapper per Pvrpair under the looker lock. Every remote call is
 * prefixed with those two values and returns the service result, or -1 when the IPC run fails.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System.Collections.Generic;

	internal class PVR : IPVR
	{
		private static PVR _instance;

		private static TVServiceAPIConnection _pTVSConnection;

		/// <summary>
		/// Dictionary lookups compare Pvrpair keys for equality, so a caller reaches the cached
		/// wrapper only if the pair it builds compares equal to the stored one.
		/// </summary>
		private static Dictionary<Pvrpair, PVR> _instances = new Dictionary<Pvrpair, PVR>();

		private static object looker = new object();

		private ulong _serviceId;

		private ERecordType _recordType;

		/// <summary>
		/// Starts at -1 and is not changed anywhere in the code shown; GetId reports it.
		/// </summary>
		private int _recordId;

		private string _interfaceName = "com.quavilor.IPVR";

		protected PVR(ulong serviceId, ERecordType recordType)
		{
			this._serviceId = serviceId;
			this._recordType = recordType;
			this._recordId = -1;
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			PVR._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Builds the pair key once, then looks it up or creates and caches a wrapper under the
		/// lock. Constructing a wrapper needs InitTVSConnection to have run first.
		/// </summary>
		public static PVR Instance(ulong serviceId, ERecordType recordType)
		{
			Pvrpair address = new Pvrpair(serviceId, recordType);
			lock (PVR.looker)
			{
				if (PVR._instances.TryGetValue(address, out PVR._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					PVR._instance = new PVR(serviceId, recordType);
					PVR._instances.Add(address, PVR._instance);
				}
				return PVR._instance;
			}
		}

		/// <summary>
		/// Prefixes each remote call with the service id and record type, in that order.
		/// </summary>
		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._serviceId);
			helper.PushIn(this._recordType);
		}

		/// <summary>
		/// Answers locally with no IPC. The profile is fixed to the record profile, and subId is
		/// _recordId cast to ushort. With the constructor's -1 that cast wraps to 65535. The result
		/// is always 1.
		/// </summary>
		public int GetId(ref EProfile profileId, ref ushort subId)
		{
			profileId = EProfile.PROFILE_TYPE_RECORD;
			subId = (ushort)this._recordId;
			return 1;
		}

		public unsafe int Destroy()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "Destroy", (short)EFunctionCode_IPVR.FC_DESTROY, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the input size, input data and output string, then reads back an output size and
		/// the result. outSize goes through local o0 so its address can be taken, and is copied
		/// back after Run.
		/// </summary>
		public unsafe int ControlRecording(uint inSize, String pInData, ref uint outSize, String pOutData)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			uint o0 = outSize;
			_AddInterfaceProfiling(helper);
			helper.PushIn(inSize);
			helper.PushIn(pInData);
			helper.PushIn(pOutData);
			helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "ControlRecording", (short)EFunctionCode_IPVR.FC_CONTROLRECORDING, false);
			outSize = o0;
			return ok ? ret : -1;
		}
	}
}
