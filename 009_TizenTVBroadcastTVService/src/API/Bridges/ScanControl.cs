/*
 * Singleton bridge that starts, stops, pauses and resumes the service's scan operations. Each call
 * pushes its few arguments, runs the IPC request and returns the service result or -1 when the run
 * fails. None of these calls keeps any local state.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	public class ScanControl : IScanControl
	{
		private static ScanControl _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IScanControl";

		protected ScanControl()
		{
			// Requires InitTVSConnection first.
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			ScanControl._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Double-checked creation: the unlocked test avoids the lock after creation, and the
		/// locked retest prevents a second construction.
		/// </summary>
		public static ScanControl Instance()
		{
			if (ScanControl._instance == null)
			{
				lock (ScanControl.looker)
				{
					if (ScanControl._instance == null)
					{
						ScanControl._instance = new ScanControl();
						return ScanControl._instance;
					}
				}
			}
			return ScanControl._instance;
		}

		/// <summary>
		/// Sends no arguments; only the result code comes back.
		/// </summary>
		public unsafe int StartAutoScan()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StartAutoScan", (short)EFunctionCode_IScanControl.FC_STARTAUTOSCAN, false) ? ret : -1;
		}

		/// <summary>
		/// force defaults to false and is the only input sent.
		/// </summary>
		public unsafe int StopAutoScan(bool force = false)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(force);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StopAutoScan", (short)EFunctionCode_IScanControl.FC_STOPAUTOSCAN, false) ? ret : -1;
		}

		public unsafe int PauseAutoScan()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "PauseAutoScan", (short)EFunctionCode_IScanControl.FC_PAUSEAUTOSCAN, false) ? ret : -1;
		}

		public unsafe int ResumeAutoScan()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ResumeAutoScan", (short)EFunctionCode_IScanControl.FC_RESUMEAUTOSCAN, false) ? ret : -1;
		}

		/// <summary>
		/// Sends no arguments, like the other start and stop calls in this class.
		/// </summary>
		public unsafe int ActivateManualAnalogScan()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ActivateManualAnalogScan", (short)EFunctionCode_IScanControl.FC_ACTIVATEMANUALANALOGSCAN, false) ? ret : -1;
		}

		public unsafe int DeactivateManualAnalogScan()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "DeactivateManualAnalogScan", (short)EFunctionCode_IScanControl.FC_DEACTIVATEMANUALANALOGSCAN, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the scan channel description as the only input.
		/// </summary>
		public unsafe int StartManualScan(TSScanChannel scanChannel)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(scanChannel);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StartManualScan", (short)EFunctionCode_IScanControl.FC_STARTMANUALSCAN, false) ? ret : -1;
		}

		public unsafe int StopManualScan()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StopManualScan", (short)EFunctionCode_IScanControl.FC_STOPMANUALSCAN, false) ? ret : -1;
		}

		public unsafe int PauseManualScan()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "PauseManualScan", (short)EFunctionCode_IScanControl.FC_PAUSEMANUALSCAN, false) ? ret : -1;
		}

		public unsafe int ResumeManualScan()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ResumeManualScan", (short)EFunctionCode_IScanControl.FC_RESUMEMANUALSCAN, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the major number of the service to store.
		/// </summary>
		public unsafe int StoreServiceForManualAnalogScan(ushort major)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(major);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StoreServiceForManualAnalogScan", (short)EFunctionCode_IScanControl.FC_STORESERVICEFORMANUALANALOGSCAN, false) ? ret : -1;
		}

		/// <summary>
		/// Takes its profile explicitly instead of from instance state, defaulting to the main
		/// profile and sub id 0. The candidate list is sent first, then profile and sub id.
		/// </summary>
		public unsafe int StartHomingChannelSearch(List<TSHomingChannelLocator> homingCandidates, EProfile profileId = EProfile.PROFILE_TYPE_MAIN, ushort subId = 0)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(homingCandidates);
			helper.PushIn(profileId);
			helper.PushIn(subId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StartHomingChannelSearch", (short)EFunctionCode_IScanControl.FC_STARTHOMINGCHANNELSEARCH, false) ? ret : -1;
		}

		/// <summary>
		/// Sends force, then the same explicit profile and sub id as the start call, with the same
		/// defaults.
		/// </summary>
		public unsafe int StopHomingChannelSearch(bool force, EProfile profileId = EProfile.PROFILE_TYPE_MAIN, ushort subId = 0)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(force);
			helper.PushIn(profileId);
			helper.PushIn(subId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StopHomingChannelSearch", (short)EFunctionCode_IScanControl.FC_STOPHOMINGCHANNELSEARCH, false) ? ret : -1;
		}

		/// <summary>
		/// Sends only the profile and sub id, which default to the main profile and 0.
		/// </summary>
		public unsafe int PauseHomingChannelSearch(EProfile profileId = EProfile.PROFILE_TYPE_MAIN, ushort subId = 0)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(profileId);
			helper.PushIn(subId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "PauseHomingChannelSearch", (short)EFunctionCode_IScanControl.FC_PAUSEHOMINGCHANNELSEARCH, false) ? ret : -1;
		}

		public unsafe int ResumeHomingChannelSearch(EProfile profileId = EProfile.PROFILE_TYPE_MAIN, ushort subId = 0)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(profileId);
			helper.PushIn(subId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ResumeHomingChannelSearch", (short)EFunctionCode_IScanControl.FC_RESUMEHOMINGCHANNELSEARCH, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the channel type enum as the only input.
		/// </summary>
		public unsafe int StartClearScramble(EChannelType channelType)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(channelType);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StartClearScramble", (short)EFunctionCode_IScanControl.FC_STARTCLEARSCRAMBLE, false) ? ret : -1;
		}

		/// <summary>
		/// Sends no arguments and returns only the result code.
		/// </summary>
		public unsafe int StopClearScramble()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "StopClearScramble", (short)EFunctionCode_IScanControl.FC_STOPCLEARSCRAMBLE, false) ? ret : -1;
		}

		public unsafe int PauseClearScramble()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "PauseClearScramble", (short)EFunctionCode_IScanControl.FC_PAUSECLEARSCRAMBLE, false) ? ret : -1;
		}

		public unsafe int ResumeClearScramble()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ResumeClearScramble", (short)EFunctionCode_IScanControl.FC_RESUMECLEARSCRAMBLE, false) ? ret : -1;
		}
	}
}
