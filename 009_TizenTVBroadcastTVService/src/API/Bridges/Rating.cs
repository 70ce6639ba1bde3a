/*
 * Bridges rating queries and settings to the remote service for one TVSHandle. Instance caches one
 * wrapper per handle under the looker lock. Every call pushes the handle's profile fields first
 * and returns the service result or -1 when the IPC run fails.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System.Collections.Generic;

	public class Rating : IRating
	{
		private static Rating _instance;

		private static TVServiceAPIConnection _pTVSConnection;

		/// <summary>
		/// A plain Dictionary, so cache hits depend on TVSHandle equality between the passed and
		/// stored keys.
		/// </summary>
		private static Dictionary<TVSHandle, Rating> _instances = new Dictionary<TVSHandle, Rating>();

		private static object looker = new object();

		private TVSHandle _tvsHandle;

		private string _interfaceName = "com.quavilor.IRating";

		protected Rating(TVSHandle tvsHandle)
		{
			// Copies the handle so the profile prefix stays fixed, then waits on the interface
			// through the connection set earlier.
			this._tvsHandle = new TVSHandle(tvsHandle);
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			Rating._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Returns the cached wrapper or creates and adds one while holding the lock.
		/// </summary>
		public static Rating Instance(TVSHandle tvsHandle)
		{
			lock (Rating.looker)
			{
				if (Rating._instances.TryGetValue(tvsHandle, out Rating._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					Rating._instance = new Rating(tvsHandle);
					Rating._instances.Add(tvsHandle, Rating._instance);
				}
				return Rating._instance;
			}
		}

		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._tvsHandle.profileId);
			helper.PushIn((int)this._tvsHandle.subId);
		}

		/// <summary>
		/// The caller's list is registered as an output and filled from the reply.
		/// </summary>
		public unsafe int GetRatingInfo(List<TSRatingInfo> ratingInfo)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(ratingInfo);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetRatingInfo", (short)EFunctionCode_IRating.FC_GETRATINGINFO, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the data selector and its new value after the profile prefix.
		/// </summary>
		public unsafe int SetRatingData(ERatingData ratingData, uint value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(ratingData);
			helper.PushIn(value);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetRatingData", (short)EFunctionCode_IRating.FC_SETRATINGDATA, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the selector and reads the value back through a local, which is copied to the ref
		/// parameter after Run.
		/// </summary>
		public unsafe int GetRatingData(ERatingData ratingData, ref uint value)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			uint o0 = value;
			_AddInterfaceProfiling(helper);
			helper.PushIn(ratingData);
			helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetRatingData", (short)EFunctionCode_IRating.FC_GETRATINGDATA, false);
			value = o0;
			return ok ? ret : -1;
		}
	}
}
