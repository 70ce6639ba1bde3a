/*
 * Singleton bridge for rating-lock helper calls. Unlike the per-handle wrappers, it stores no
 * handle. Every method takes the target TVSHandle as its first pushed input, then pushes its other
 * arguments, registers output holders and returns the service result or -1 when the IPC run fails.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	public class RatingUtil : IRatingUtil
	{
		private static RatingUtil _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IRatingUtil";

		protected RatingUtil()
		{
			// Needs InitTVSConnection first, because the connection is dereferenced here.
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			RatingUtil._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Double-checked creation. The unlocked test avoids the lock after the first call, and the
		/// locked retest stops two threads from both constructing.
		/// </summary>
		public static RatingUtil Instance()
		{
			if (RatingUtil._instance == null)
			{
				lock (RatingUtil.looker)
				{
					if (RatingUtil._instance == null)
					{
						RatingUtil._instance = new RatingUtil();
						return RatingUtil._instance;
					}
				}
			}
			return RatingUtil._instance;
		}

		/// <summary>
		/// Sends the handle and the rating info value; only the result code comes back.
		/// </summary>
		public unsafe int SetUnlockedInfo(TVSHandle in_handle, int in_rating_info)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_rating_info);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetUnlockedInfo", (short)EFunctionCode_IRatingUtil.FC_SETUNLOCKEDINFO, false) ? ret : -1;
		}

		/// <summary>
		/// Reads a boolean back through a local copy of out_flag, which is written after Run even
		/// when Run fails.
		/// </summary>
		public unsafe int GetTempRatingBlockedFlag(TVSHandle in_handle, ref bool out_flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = out_flag;
			helper.PushIn(in_handle);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTempRatingBlockedFlag", (short)EFunctionCode_IRatingUtil.FC_GETTEMPRATINGBLOCKEDFLAG, false);
			out_flag = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the handle and the flag to store; the matching reader is GetTempRatingBlockedFlag.
		/// </summary>
		public unsafe int SetTempRatingBlockedFlag(TVSHandle in_handle, bool in_flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_flag);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetTempRatingBlockedFlag", (short)EFunctionCode_IRatingUtil.FC_SETTEMPRATINGBLOCKEDFLAG, false) ? ret : -1;
		}

		/// <summary>
		/// Sends an int rating level for the handle; GetTempUnblockedLevel reads a level back the
		/// same way.
		/// </summary>
		public unsafe int SetTempUnblockedLevel(TVSHandle in_handle, int in_rating)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_rating);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetTempUnblockedLevel", (short)EFunctionCode_IRatingUtil.FC_SETTEMPUNBLOCKEDLEVEL, false) ? ret : -1;
		}

		/// <summary>
		/// The level comes back through local o0, since the address of a ref parameter cannot be
		/// taken without fixed.
		/// </summary>
		public unsafe int GetTempUnblockedLevel(TVSHandle in_handle, ref int out_rating)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = out_rating;
			helper.PushIn(in_handle);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTempUnblockedLevel", (short)EFunctionCode_IRatingUtil.FC_GETTEMPUNBLOCKEDLEVEL, false);
			out_rating = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the handle and a boolean; only the result code comes back.
		/// </summary>
		public unsafe int SetUnBlockedFlag18(TVSHandle in_handle, bool in_flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_flag);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetUnBlockedFlag18", (short)EFunctionCode_IRatingUtil.FC_SETUNBLOCKEDFLAG18, false) ? ret : -1;
		}

		public unsafe int SetRespondToCam(TVSHandle in_handle, bool in_flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_flag);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetRespondToCam", (short)EFunctionCode_IRatingUtil.FC_SETRESPONDTOCAM, false) ? ret : -1;
		}

		/// <summary>
		/// Reads a boolean for the handle back through a local, which is copied to out_flag after
		/// Run.
		/// </summary>
		public unsafe int FlagRespondToCam(TVSHandle in_handle, ref bool out_flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = out_flag;
			helper.PushIn(in_handle);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "FlagRespondToCam", (short)EFunctionCode_IRatingUtil.FC_FLAGRESPONDTOCAM, false);
			out_flag = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the handle and the locked state; FlagServiceLocked reads it back.
		/// </summary>
		public unsafe int SetServiceLocked(TVSHandle in_handle, bool in_serviceLocked)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_serviceLocked);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetServiceLocked", (short)EFunctionCode_IRatingUtil.FC_SETSERVICELOCKED, false) ? ret : -1;
		}

		public unsafe int FlagServiceLocked(TVSHandle in_handle, ref bool out_serviceLocked)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = out_serviceLocked;
			helper.PushIn(in_handle);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "FlagServiceLocked", (short)EFunctionCode_IRatingUtil.FC_FLAGSERVICELOCKED, false);
			out_serviceLocked = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// The function code constant's name differs from the method name sent alongside it, so the
		/// two must be kept in step when either is renamed.
		/// </summary>
		public unsafe int SetTempUnblockedValsalinChildLock(TVSHandle in_handle, bool in_bChildLocked)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_bChildLocked);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetTempUnblockedValsalinChildLock", (short)EFunctionCode_IRatingUtil.FC_SETTEMPUNBLOCKEDZIGGOCHILDLOCK, false) ? ret : -1;
		}

		/// <summary>
		/// Reads the boolean back through a local copy of the ref parameter and uses the matching
		/// function code for the flag query.
		/// </summary>
		public unsafe int FlagTempUnblockedValsalinChildLock(TVSHandle in_handle, ref bool out_bChildLocked)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = out_bChildLocked;
			helper.PushIn(in_handle);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "FlagTempUnblockedValsalinChildLock", (short)EFunctionCode_IRatingUtil.FC_FLAGTEMPUNBLOCKEDZIGGOCHILDLOCK, false);
			out_bChildLocked = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the handle and a boolean flag; GetTempRatingBlockedByCamFlag reads it back.
		/// </summary>
		public unsafe int SetTempRatingBlockedByCamFlag(TVSHandle in_handle, bool in_flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_flag);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetTempRatingBlockedByCamFlag", (short)EFunctionCode_IRatingUtil.FC_SETTEMPRATINGBLOCKEDBYCAMFLAG, false) ? ret : -1;
		}

		public unsafe int GetTempRatingBlockedByCamFlag(TVSHandle in_handle, ref bool out_flag)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = out_flag;
			helper.PushIn(in_handle);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTempRatingBlockedByCamFlag", (short)EFunctionCode_IRatingUtil.FC_GETTEMPRATINGBLOCKEDBYCAMFLAG, false);
			out_flag = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends only the handle, as a notification-style call with no other arguments.
		/// </summary>
		public unsafe int SendRatingChangedFromGuide(TVSHandle in_handle)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SendRatingChangedFromGuide", (short)EFunctionCode_IRatingUtil.FC_SEND_RATING_CHANGED_FROM_GUIDE, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the handle and a boolean; only the result code comes back.
		/// </summary>
		public unsafe int SetUnlockedInfoWhenFactoryMode(TVSHandle in_handle, bool in_lock)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(in_handle);
			helper.PushIn(in_lock);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetUnlockedInfoWhenFactoryMode", (short)EFunctionCode_IRatingUtil.FC_SETUNLOCKEDINFOWHENFACTORYMODE, false) ? ret : -1;
		}
	}
}
