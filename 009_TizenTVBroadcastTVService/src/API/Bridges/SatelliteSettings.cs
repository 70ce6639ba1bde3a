/*
 * Singleton bridge for satellite reception settings. Each call pushes its inputs in parameter
 * order, registers outputs as local value wrappers or caller-supplied objects, runs the IPC
 * request and returns the service result or -1 when it fails. Ref outputs are copied back after
 * Run whether or not it succeeded.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;

	public class SatelliteSettings : ISatelliteSettings
	{
		private static SatelliteSettings _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.ISatelliteSettings";

		protected SatelliteSettings()
		{
			// Needs the connection set by InitTVSConnection before first use.
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			SatelliteSettings._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Double-checked creation, so only one wrapper is built even under concurrent first calls.
		/// </summary>
		public static SatelliteSettings Instance()
		{
			if (SatelliteSettings._instance == null)
			{
				lock (SatelliteSettings.looker)
				{
					if (SatelliteSettings._instance == null)
					{
						SatelliteSettings._instance = new SatelliteSettings();
						return SatelliteSettings._instance;
					}
				}
			}
			return SatelliteSettings._instance;
		}

		/// <summary>
		/// Sends the satellite id and fills the caller's settings object from the reply.
		/// </summary>
		public unsafe int GetSettings(ESatelliteId satelliteId, TSSatelliteSettings settings)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(satelliteId);
			helper.PushOut(settings);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetSettings", (short)EFunctionCode_ISatelliteSettings.FC_GETSETTINGS, false) ? ret : -1;
		}

		/// <summary>
		/// Single-settings form, sent with the plain set function code.
		/// </summary>
		public unsafe int SetSettings(TSSatelliteSettings settings)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(settings);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetSettings", (short)EFunctionCode_ISatelliteSettings.FC_SETSETTINGS, false) ? ret : -1;
		}

		/// <summary>
		/// List form of SetSettings. It uses a separate function code so the service can tell it
		/// apart from the single-object overload, since both send the same method name.
		/// </summary>
		public unsafe int SetSettings(List<TSSatelliteSettings> settings)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(settings);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetSettings", (short)EFunctionCode_ISatelliteSettings.FC_SETSETTINGS_2, false) ? ret : -1;
		}

		public unsafe int SetEnablePositioner(bool enable)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(enable);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetEnablePositioner", (short)EFunctionCode_ISatelliteSettings.FC_SETENABLEPOSITIONER, false) ? ret : -1;
		}

		/// <summary>
		/// Reads the enable flag back through a local copy of the ref parameter.
		/// </summary>
		public unsafe int CheckEnablePositioner(ref bool enable)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = enable;
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckEnablePositioner", (short)EFunctionCode_ISatelliteSettings.FC_CHECKENABLEPOSITIONER, false);
			enable = o0;
			return ok ? ret : -1;
		}

		public unsafe int SetDiSEqCVersion(EDiSEqCVersion diseqc)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(diseqc);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetDiSEqCVersion", (short)EFunctionCode_ISatelliteSettings.FC_SETDISEQCVERSION, false) ? ret : -1;
		}

		/// <summary>
		/// The version enum comes back through a local of the same enum type, copied to diseqc
		/// after Run.
		/// </summary>
		public unsafe int GetDiSEqCVersion(ref EDiSEqCVersion diseqc)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			EDiSEqCVersion o0 = diseqc;
			helper.PushOut(new ValueWrapper(&o0, typeof(EDiSEqCVersion)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDiSEqCVersion", (short)EFunctionCode_ISatelliteSettings.FC_GETDISEQCVERSION, false);
			diseqc = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the TV mode and the network selector.
		/// </summary>
		public unsafe int ResetDiSEqCMode(TSTvMode tvMode, EScanNetwork network)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(tvMode);
			helper.PushIn(network);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ResetDiSEqCMode", (short)EFunctionCode_ISatelliteSettings.FC_RESETDISEQCMODE, false) ? ret : -1;
		}

		/// <summary>
		/// Sends latitude then longitude as doubles.
		/// </summary>
		public unsafe int SetTvCoordinates(double latitude, double longitude)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(latitude);
			helper.PushIn(longitude);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetTvCoordinates", (short)EFunctionCode_ISatelliteSettings.FC_SETTVCOORDINATES, false) ? ret : -1;
		}

		/// <summary>
		/// Both coordinates come back through locals, latitude first, and are copied to the ref
		/// parameters after Run.
		/// </summary>
		public unsafe int GetTvCoordinates(ref double latitude, ref double longitude)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			double o0 = latitude;
			double o1 = longitude;
			helper.PushOut(new ValueWrapper(&o0, typeof(double)));
			helper.PushOut(new ValueWrapper(&o1, typeof(double)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTvCoordinates", (short)EFunctionCode_ISatelliteSettings.FC_GETTVCOORDINATES, false);
			latitude = o0;
			longitude = o1;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the satellite id and reads the computed int back through a local.
		/// </summary>
		public unsafe int CalculateUSALS(ESatelliteId satelliteId, ref int usals)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			int o0 = usals;
			helper.PushIn(satelliteId);
			helper.PushOut(new ValueWrapper(&o0, typeof(int)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CalculateUSALS", (short)EFunctionCode_ISatelliteSettings.FC_CALCULATEUSALS, false);
			usals = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends only the enable flag; CheckEnableSatCR reads it back.
		/// </summary>
		public unsafe int SetEnableSatCR(bool enable)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(enable);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetEnableSatCR", (short)EFunctionCode_ISatelliteSettings.FC_SETENABLESATCR, false) ? ret : -1;
		}

		public unsafe int CheckEnableSatCR(ref bool enable)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = enable;
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckEnableSatCR", (short)EFunctionCode_ISatelliteSettings.FC_CHECKENABLESATCR, false);
			enable = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Sends the tuner id, then the slot number as a byte.
		/// </summary>
		public unsafe int SetSatCRSlotNumber(ushort tunerId, byte slotNumber)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(tunerId);
			helper.PushIn(slotNumber);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetSatCRSlotNumber", (short)EFunctionCode_ISatelliteSettings.FC_SETSATCRSLOTNUMBER, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the tuner id and the slot frequency as an int.
		/// </summary>
		public unsafe int SetSatCRSlotFrequency(ushort tunerId, int slotFrequency)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(tunerId);
			helper.PushIn(slotFrequency);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SetSatCRSlotFrequency", (short)EFunctionCode_ISatelliteSettings.FC_SETSATCRSLOTFREQUENCY, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the tuner id and fills the caller's settings object from the reply.
		/// </summary>
		public unsafe int GetSatCRSettings(ushort tunerId, TSSatCRSettings satCRsettings)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(tunerId);
			helper.PushOut(satCRsettings);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "GetSatCRSettings", (short)EFunctionCode_ISatelliteSettings.FC_GETSATCRSETTINGS, false) ? ret : -1;
		}

		/// <summary>
		/// satelliteId defaults to SATID_UNKNOWN and is sent after the reset type either way.
		/// </summary>
		public unsafe int Reset(ESatSettingsResetType resetType, ESatelliteId satelliteId = ESatelliteId.SATID_UNKNOWN)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(resetType);
			helper.PushIn(satelliteId);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "Reset", (short)EFunctionCode_ISatelliteSettings.FC_RESET, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the whole list of satellite ids as one input.
		/// </summary>
		public unsafe int SelectSatellites(List<ESatelliteId> satellites)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			helper.PushIn(satellites);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "SelectSatellites", (short)EFunctionCode_ISatelliteSettings.FC_SELECTSATELLITES, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the handle and the satellite id, and reads the selection flag back through a
		/// local.
		/// </summary>
		public unsafe int CheckSatelliteSelected(TVSHandle tvsHandle, ESatelliteId satelliteId, ref bool selected)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = selected;
			helper.PushIn(tvsHandle);
			helper.PushIn(satelliteId);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckSatelliteSelected", (short)EFunctionCode_ISatelliteSettings.FC_CHECKSATELLITESELECTED, false);
			selected = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// Adds the TV mode between the handle and the satellite id, and uses a separate function
		/// code from the shorter overload.
		/// </summary>
		public unsafe int CheckSatelliteSelected(TVSHandle tvsHandle, TSTvMode tvMode, ESatelliteId satelliteId, ref bool selected)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			bool o0 = selected;
			helper.PushIn(tvsHandle);
			helper.PushIn(tvMode);
			helper.PushIn(satelliteId);
			helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckSatelliteSelected", (short)EFunctionCode_ISatelliteSettings.FC_CHECKSATELLITESELECTED_2, false);
			selected = o0;
			return ok ? ret : -1;
		}

		/// <summary>
		/// tunerId is the last parameter but is pushed first as the only input. The three outputs
		/// come back in the order slot number, slot frequency, progress, through locals copied
		/// after Run.
		/// </summary>
		public unsafe int GetSatCRDetectStatus(ref byte slotNumber, ref int slotFrequency, ref byte progress, int tunerId = 0)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			byte o0 = slotNumber;
			int o1 = slotFrequency;
			byte o2 = progress;
			helper.PushIn(tunerId);
			helper.PushOut(new ValueWrapper(&o0, typeof(byte)));
			helper.PushOut(new ValueWrapper(&o1, typeof(int)));
			helper.PushOut(new ValueWrapper(&o2, typeof(byte)));
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSatCRDetectStatus", (short)EFunctionCode_ISatelliteSettings.FC_GETSATCRDETECTSTATUS, false);
			slotNumber = o0;
			slotFrequency = o1;
			progress = o2;
			return ok ? ret : -1;
		}
	}
}
