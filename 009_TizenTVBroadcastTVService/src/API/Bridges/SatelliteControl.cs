/*
 * Singleton bridge for satellite hardware control calls. Each call pushes its arguments, runs the
 * IPC request and returns the service result or -1 on transport failure.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	public class SatelliteControl : ISatelliteControl
	{
		private static SatelliteControl _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.ISatelliteControl";

		protected SatelliteControl()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			SatelliteControl._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Double-checked creation: an unlocked null test, then a locked retest before
		/// constructing.
		/// </summary>
		public static SatelliteControl Instance()
		{
			if (SatelliteControl._instance == null)
			{
				lock (SatelliteControl.looker)
				{
					if (SatelliteControl._instance == null)
					{
						SatelliteControl._instance = new SatelliteControl();
						return SatelliteControl._instance;
					}
				}
			}
			return SatelliteControl._instance;
		}

		/// <summary>
		/// When the caller omits param it is sent as -1 after the command.
		/// </summary>
		public unsafe int SendPositionerCommand(EPositionerCommand command, int param = -1)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(command);
			helper.PushIn(param);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SendPositionerCommand", (short)EFunctionCode_ISatelliteControl.FC_SENDPOSITIONERCOMMAND, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the tuner id, the command and the settings structure, in that order.
		/// </summary>
		public unsafe int SendSatCRCommand(ushort tunerId, ESatCRCommand satCRCmd, TSSatCRSettings satCRSettings)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(tunerId);
			helper.PushIn(satCRCmd);
			helper.PushIn(satCRSettings);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SendSatCRCommand", (short)EFunctionCode_ISatelliteControl.FC_SENDSATCRCOMMAND, false) ? ret : -1;
		}

		/// <summary>
		/// The power state comes back through local o0, which is copied to enable after Run even
		/// when Run fails.
		/// </summary>
		public unsafe int GetLnbPower(ref bool enable)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = enable;
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetLnbPower", (short)EFunctionCode_ISatelliteControl.FC_GETLNBPOWER, false);
			enable = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the desired power state and returns only the result code.
		/// </summary>
		public unsafe int SetLnbPower(bool enable)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(enable);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetLnbPower", (short)EFunctionCode_ISatelliteControl.FC_SETLNBPOWER, false) ? ret : -1;
		}
	}
}
