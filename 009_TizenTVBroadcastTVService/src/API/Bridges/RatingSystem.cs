/*
 * Bridges region rating-system calls, caching one wrapper per region index under the looker lock.
 * Each call is prefixed with the region index, pushes its arguments, and returns the service
 * result or -1 when the IPC run fails.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System.Collections.Generic;

	internal class RatingSystem : IRatingSystem
	{
		private static RatingSystem _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		/// <summary>
		/// Keyed by the region enum cast to int. Instance uses the same cast for lookup and insert,
		/// so they always agree.
		/// </summary>
		private static Dictionary<int, RatingSystem> _instances = new Dictionary<int, RatingSystem>();

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IRating";

		/// <summary>
		/// Region stored as int and sent as the only prefix value on each call.
		/// </summary>
		private int _regionIndex = 0;

		protected RatingSystem(ERRTRegion regionIndex)
		{
			this._regionIndex = (int)regionIndex;
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			RatingSystem._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Returns the cached wrapper for the region or creates and adds one under the lock.
		/// </summary>
		public static RatingSystem Instance(ERRTRegion regionIndex)
		{
			lock (RatingSystem.looker)
			{
				if (RatingSystem._instances.TryGetValue((int)regionIndex, out RatingSystem._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					RatingSystem._instance = new RatingSystem(regionIndex);
					RatingSystem._instances.Add((int)regionIndex, RatingSystem._instance);
				}
				return RatingSystem._instance;
			}
		}

		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._regionIndex);
		}

		/// <summary>
		/// The caller's TCRegionRating is registered as an output and filled from the reply.
		/// </summary>
		public unsafe int GetRRS(TCRegionRating rrSystem)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(rrSystem);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetRRS", (short)EFunctionCode_IRatingSystem.FC_GETRRS, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the dimension and rating value, then reads back whether that lock is on through a
		/// local, copied to onOff after Run.
		/// </summary>
		public unsafe int GetRRSLock(int dimension, int ratingValue, ref bool onOff)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = onOff;
			_AddInterfaceProfiling(helper);
			helper.PushIn(dimension);
			helper.PushIn(ratingValue);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetRRSLock", (short)EFunctionCode_IRatingSystem.FC_GETRRSLOCK, false);
			onOff = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the dimension, rating value and desired lock state after the region prefix.
		/// </summary>
		public unsafe int SetRRSLock(int dimension, int ratingValue, bool onOff)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(dimension);
			helper.PushIn(ratingValue);
			helper.PushIn(onOff);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetRRSLock", (short)EFunctionCode_IRatingSystem.FC_SETRRSLOCK, false) ? ret : -1;
		}
	}
}
