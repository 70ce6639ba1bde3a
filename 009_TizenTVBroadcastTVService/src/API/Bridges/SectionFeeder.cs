/*
 * Bridges section-feeding calls to the remote service for one TVSHandle. Instance caches one
 * wrapper per handle under the looker lock. Each call pushes the handle's profile fields first,
 * then its argument, and returns the service result or -1 when the IPC run fails.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System.Collections.Generic;

	public class SectionFeeder : ISectionFeeder
	{
		private static SectionFeeder _instance;

		private static TVServiceAPIConnection _pTVSConnection;

		/// <summary>
		/// A plain Dictionary, so a cached wrapper is found only when the passed handle compares
		/// equal to the stored key.
		/// </summary>
		private static Dictionary<TVSHandle, SectionFeeder> _instances = new Dictionary<TVSHandle, SectionFeeder>();

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.ISectionFeeder";

		private TVSHandle _tvsHandle = new TVSHandle();

		/// <summary>
		/// Builds the handle from a profile and sub id. Instance uses the other constructor, so
		/// this one is reachable only from derived types.
		/// </summary>
		protected SectionFeeder(EProfile profileId, ushort subId)
		{
			this._tvsHandle = new TVSHandle(profileId, subId);
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		/// <summary>
		/// Copies the caller's handle so the profile prefix stays fixed, then waits on the
		/// interface through the connection set by InitTVSConnection.
		/// </summary>
		protected SectionFeeder(TVSHandle tvsHandle)
		{
			this._tvsHandle = new TVSHandle(tvsHandle);
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			SectionFeeder._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Returns the cached wrapper or creates and adds one while holding the lock.
		/// </summary>
		public static SectionFeeder Instance(TVSHandle tvsHandle)
		{
			lock (SectionFeeder.looker)
			{
				if (SectionFeeder._instances.TryGetValue(tvsHandle, out SectionFeeder._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					SectionFeeder._instance = new SectionFeeder(tvsHandle);
					SectionFeeder._instances.Add(tvsHandle, SectionFeeder._instance);
				}
				return SectionFeeder._instance;
			}
		}

		/// <summary>
		/// Every call starts with profileId, then subId widened to int.
		/// </summary>
		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._tvsHandle.profileId);
			helper.PushIn((int)this._tvsHandle.subId);
		}

		/// <summary>
		/// Sends the channel's service data after the profile prefix.
		/// </summary>
		public unsafe int Start(TCServiceData channel)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(channel);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "Start", (short)EFunctionCode_ISectionFeeder.FC_START, false) ? ret : -1;
		}

		/// <summary>
		/// Same inputs as Start but with a different function code.
		/// </summary>
		public unsafe int StartForCI(TCServiceData channel)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(channel);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StartForCI", (short)EFunctionCode_ISectionFeeder.FC_STARTFORCI, false) ? ret : -1;
		}

		/// <summary>
		/// Sends only the profile prefix.
		/// </summary>
		public unsafe int Stop()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "Stop", (short)EFunctionCode_ISectionFeeder.FC_STOP, false) ? ret : -1;
		}

		/// <summary>
		/// Sends one section's data after the profile prefix; only the result code comes back.
		/// </summary>
		public unsafe int FeedSection(TCSectionData section)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(section);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "FeedSection", (short)EFunctionCode_ISectionFeeder.FC_FEEDSECTION, false) ? ret : -1;
		}
	}
}
