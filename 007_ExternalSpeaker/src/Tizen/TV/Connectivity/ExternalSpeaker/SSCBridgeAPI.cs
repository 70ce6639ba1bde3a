using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Connectivity.ExternalSpeaker
{

	/// <summary>
	/// The Soundbar Connection Status value.
	/// </summary>
	public enum SoundbarConnectionStatus
	{
		/// <summary>
		/// Soundbar is not connected.
		/// </summary>
		Disconnected = 0,

		/// <summary>
		/// Soundbar is connected.
		/// </summary>
		Connnected = 1
	}

	/// <summary>
	/// The Sound Mode Type.
	/// </summary>
    public enum SoundmodeType
    {
        /// <summary>
        /// The standard mode.
        /// </summary>
        Standard = 100,
        /// <summary>
        /// The music mode.
        /// </summary>
        Music = 101,
        /// <summary>
        /// The voice mode.
        /// </summary>
        Voice = 102,
        /// <summary>
        /// The sports mode.
        /// </summary>
        Sports = 103,
        /// <summary>
        /// The cinema mode.
        /// </summary>
        Cinema = 104,
        /// <summary>
        /// The night mode.
        /// </summary>
        Night = 105,
        /// <summary>
        /// The surround mode.
        /// </summary>
        Surround = 106,
        /// <summary>
        /// The smart mode.
        /// </summary>
        SmartMode = 107,
        /// <summary>
        /// The Unknown 8
        /// </summary>
        Unknown8 = 108,
        /// <summary>
        /// The Unknown 7
        /// </summary>
        Unknown7 = 109,
        /// <summary>
        /// The Unknown 6
        /// </summary>
        Unknown6 = 110,
        /// <summary>
        /// The Unknown 5.
        /// </summary>
        Unknown5 = 111,
        /// <summary>
        /// The Unknown 4.
        /// </summary>
        Unknown4 = 112,
        /// <summary>
        /// The Unknown 3.
        /// </summary>
        Unknown3 = 113,
        /// <summary>
        /// The Unknown 2.
        /// </summary>
        Unknown2 = 114,
        /// <summary>
        /// The Unknown 1.
        /// </summary>
        Unknown1 = 115,
    }

	///<summary>
	/// Woofer Level values.
	///</summary>
	public enum WooferLevel
	{
		///<summary>
		/// Woofer level -12 dB.
		/// </summary>
		Minus12=0,

		///<summary>
		/// Woofer level -6 dB.
		///</summary>
		Minus6=6,

		///<summary>
		///Woofer level -5 dB.
		///</summary>
		Minus5,

		///<summary>
		///Woofer level -4 dB.
		///</summary>
		Minus4,

		///<summary>
		///Woofer level -3 dB.
		///</summary>
		Minus3,

		///<summary>
		///Woofer level -2 dB.
		///</summary>
		Minus2,

		///<summary>
		///Woofer level -1 dB.
		///</summary>
		Minus1,

		///<summary>
		///Woofer level 0 dB.
		///</summary>
		Zero,

		///<summary>
		///Woofer level +1 dB.
		///</summary>
		Plus1,

		///<summary>
		///Woofer level +2 dB.
		///</summary>
		Plus2,

		///<summary>
		///Woofer level +3 dB.
		///</summary>
		Plus3,

		///<summary>
		///Woofer level +4 dB.
		///</summary>
		Plus4,

		///<summary>
		///Woofer level +5 dB.
		///</summary>
		Plus5,

		///<summary>
		///Woofer level +6 dB.
		///</summary>
		Plus6

	}

	/// <summary>
	/// The User EQ level values.
	/// </summary>
	public enum UserEQLevels
	{
		/// <summary>
		/// The User EQ Minus_6.
		/// </summary>
		Minus6 = 0,

		/// <summary>
		/// The User EQ Minus_5.
		/// </summary>
		Minus5 = 1,

		/// <summary>
		/// The User EQ Minus_4.
		/// </summary>
		Minus4 = 2,

		/// <summary>
		/// The User EQ Minus_3.
		/// </summary>
		Minus3 = 3,

		/// <summary>
		/// The User EQ Minus_2.
		/// </summary>
		Minus2 = 4,

		/// <summary>
		/// The User EQ Minus_1.
		/// </summary>
		Minus1 = 5,

		/// <summary>
		/// The User EQ Zero.
		/// </summary>
		zero = 6,

		/// <summary>
		/// The User EQ Plus_1.
		/// </summary>
		Plus1 = 7,

		/// <summary>
		/// The User EQ Plus_2.
		/// </summary>
		Plus2 = 8,

		/// <summary>
		/// The User EQ Plus_3.
		/// </summary>
		Plus3 = 9,

		/// <summary>
		/// The User EQ Plus_4.
		/// </summary>
		Plus4 = 10,

		/// <summary>
		/// The User EQ Plus_5.
		/// </summary>
		Plus5 = 11,

		/// <summary>
		/// The User EQ Plus_6.
		/// </summary>
		Plus6 = 12,
	}

	/// <summary>
	/// The Woofer State.
	/// </summary>
	public enum WooferState
	{
		/// <summary>
		/// The state is connected.
		/// </summary>
		Connected = 0,

		/// <summary>
		/// The state is disconnected.
		/// </summary>
		Disconnected = 1
	}

	/// <summary>
	///Feature support state
	/// </summary>
	public enum FeatureSupportStatus
	{
		///<summary>
		/// Supported
		///</summary>
		Supported = 0,

		///<summary>
		/// Not Supported
		///</summary>
		NotSupported =-1,

		///<summary>
		/// Supported but not enabled
		///</summary>
		SupportedNotEnabled = -2
	}

	/// <summary>
	/// SSC State value.
	/// </summary>
	public enum SSCState
	{
		///<summary>
		/// SSC is Ready.
		///</summary>
		Ready=0,
		///<summary>
		/// SSC is Busy.
		///</summary>
		Busy=1

	}

	/// <summary>
	/// The SSC BridgeAPI.
	/// </summary>
	public class SSCBridgeAPI
	{
		/// <summary>
		/// The ssc API constructor
		/// </summary>
		public SSCBridgeAPI ()
		{
		}

		/// <summary>
		/// Initialize Dbus Connection
		/// </summary>
		/// <returns> 0 - success, -ve is failure</returns>
		public static int InitDbusConnection()
		{
			return (Interop.BridgeAPI.InitDbusConnection());
		}

		/// <summary>
		/// Finalize Dbus connection
		/// </summary>
		public static void FiniDbusConnection()
		{
			Interop.BridgeAPI.FiniDbusConnection();
		}

		/// <summary>
		///Checks if the soundbar is connected
		/// </summary>
		/// <returns>0 - Disconnected,1 - Connected,-ve value - Error</returns>
		public static SoundbarConnectionStatus IsSoundBarConnected()
		{
			return (SoundbarConnectionStatus) Interop.BridgeAPI.IsSoundBarConnected();
		}

		/// <summary>
		///Returns whether the feature is supported
		///</summary>
		/// <returns>A valid value from <see cref="FeatureSupportStatus"/>.</returns>
		public static FeatureSupportStatus IsFeatureSupported()
		{
			return (FeatureSupportStatus) Interop.BridgeAPI.IsFeatureSupported();
		}

		/// <summary>
		///Returns the current sound mode
		/// </summary>
		/// <returns>A valid value from <see cref="SoundmodeType"/>.</returns>
		public static SoundmodeType GetMode()
		{
			return (SoundmodeType)Interop.BridgeAPI.GetMode();
		}

		/// <summary>
		///Change sound mode
		///</summary>
		/// <param name="mode">A sound mode to change.</param>
		/// <exception cref="ArgumentException">Thrown with mode value out of range. </exception>
		public static int SetMode(SoundmodeType mode)
		{
			if (!CheckBound(nameof(SoundmodeType), (int)mode))
			{
				throw new ArgumentException("mode out of range", nameof(mode));
			}
			return Interop.BridgeAPI.SetMode((int)mode);
		}

		/// <summary>
		///Get the current woofer level
		/// </summary>
		/// <returns>A valid value from <see cref="WooferLevel"/>.</returns>
		public static WooferLevel GetWooferLevel()
		{
			return (WooferLevel)Interop.BridgeAPI.GetWooferLevel();
		}

		/// <summary>
		///Set the woofer level.
		/// </summary>
		/// <param name="wooferLevel">The woofer level to set.</param>
		/// <exception cref="ArgumentException">Thrown with wooferLevel value out of range. </exception>
		public static int SetWooferLevel(WooferLevel wooferLevel)
		{
			if (!CheckBound(nameof(WooferLevel), (int)wooferLevel))
			{
				throw new ArgumentException("wooferLevel out of range", nameof(wooferLevel));
			}
			return Interop.BridgeAPI.SetWooferLevel((int)wooferLevel);
		}

		/// <summary>
		///Check if woofer mode is supported.
		///</summary>
		/// <returns>The <c>true</c> if woofer mode is suported, <c>false</c> otherwise.</returns>
		public static bool IsAvailableWooferMode()
		{
			return Interop.BridgeAPI.IsAvailableWooferMode();
		}

		/// <summary>
		///Check if equalizer is supported.
		/// </summary>
		/// <returns>The <c>true</c> if equalizer is suported, <c>false</c> otherwise.</returns>
		public static bool IsAvailableEqualizer()
		{
			return Interop.BridgeAPI.IsAvailableEqualizer();
		}

		/// <summary>
		///Check if SSC state is ready.
		/// </summary>
		/// <returns>A valid value from <see cref="SSCState"/>.</returns>
		public static SSCState IsSSCReady()
		{
			return (SSCState)Interop.BridgeAPI.IsSSCReady();
		}

		/// <summary>
		///Set the Equalizer Level.
		///For 7 Band Equalizer only
		/// </summary>
		///<param name="eq">Equalizer level value.</param>
		/// <exception cref="ArgumentException">Thrown with eq out of range. </exception>
		public static void SetEqualizerLevel (int[] eq)
		{
			if (eq == null)
			{
				throw new ArgumentException("eq is NULL", nameof(eq));
			}

			if (eq.Length != 7)
			{
				throw new ArgumentException("eq needs to be integer array of size 7", nameof(eq));
			}

			if (!(CheckEqBound(eq)))
			{
				throw new ArgumentException("7band eq value is out of bounds: permissible range: 0 to 13  ", nameof(eq));
			}

			GCHandle gch = GCHandle.Alloc(eq, GCHandleType.Pinned);
			try 
			{
				IntPtr eqBuf = gch.AddrOfPinnedObject();
				Interop.BridgeAPI.SetEqualizerLevel(eqBuf, eq.Length);
			}
			finally
			{
				if (gch.IsAllocated)
					gch.Free();
			}
		}

		/// <summary>
		///Get the Equalizer Level.
		///For 7 Band Equalizer only
		/// </summary>
		/// <returns>The Equalizer level.</returns>
		public static int[] GetEqualizerLevel ()
		{
			int[] ret = new int[0];
			int eqLn = 10;

			IntPtr eqBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf<int>(eqLn)*eqLn);
			Interop.BridgeAPI.GetEqualizerLevel(ref eqBuf, ref eqLn);

			if (eqLn > 0)
			{
				ret = new int[eqLn];
				Marshal.Copy(eqBuf, ret, 0, eqLn);
			}
			Marshal.FreeCoTaskMem(eqBuf);

			return ret;
		}

		/// <summary>
		/// Get the Soundmode Lists.
		/// </summary>
		/// <returns>The sound mode lists.</returns>
		public static int[] GetModeList ()
		{
			int[] ret = new int[0];
			int modeLn = 100;

			IntPtr modeBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf<int>(modeLn)*modeLn);
			Interop.BridgeAPI.GetModeList(ref modeBuf, ref modeLn);

			if (modeLn > 0)
			{
				ret = new int[modeLn];
				Marshal.Copy(modeBuf, ret, 0, modeLn);
			}
			Marshal.FreeCoTaskMem(modeBuf);

			return ret;
		}

		/// <summary>
		/// Get the Woofer state.
		/// </summary>
		/// <returns>A valid value from <see cref="WooferState"/>.</returns>
		public static WooferState GetWooferState ()
		{
			return (WooferState)Interop.BridgeAPI.GetWooferState();
		}

		static bool CheckBound(string enumType, int value)
		{
			bool ret = false;

			switch(enumType)
			{
				case "WooferLevel":
					foreach(var item in Enum.GetValues(typeof(WooferLevel)))
					{
						if((int)item == value)
						{
							ret = true;
							break;
						}
					}
					break;
				case "SoundmodeType":
					foreach(var item in Enum.GetValues(typeof(SoundmodeType)))
					{
						if((int)item == value)
						{
							ret = true;
							break;
						}
					}
					break;

			}
			return ret;

		}

		static bool CheckEqBound(int[] eq)
		{
			bool ret = false;
			for(int i=0;i<7;i++)
			{
				ret = false;
				foreach(var item in Enum.GetValues(typeof(UserEQLevels)))
				{
					if((int)item == eq[i])
					{
						ret = true;
						break;
					}
				}

				if(!ret)
				{
					break;
				}

			}
			return ret;

		}
	}
}
