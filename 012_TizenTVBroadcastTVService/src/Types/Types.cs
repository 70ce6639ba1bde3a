/*
 * Enumerations shared across the service for picture format and scaling, reception, audio, copy
 * control, programme guide state, languages and a short-backed tag. Most members take implicit
 * numbers, so inserting one shifts every later value. Several reserve -1 for an invalid or unknown
 * case, and a closing Max either counts the members before it or aliases the last one.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum ASpectRatioType
	{
		Auto = 0,
		A16x9,
		A4x3,
		Wide4x3,
		Zoom1,
		Zoom2,
		Zoom1DN,
		Hzoom,
		Full,
		Wide,
		Zoom,
		Auto1,
		Auto2,
		AFD14x9,
		/// <summary>
		/// Auto is 0 and AFD14x9 is 13, so Max is 14, the number of members before it.
		/// </summary>
		Max
	};

	public enum AfdScale
	{
		None = 0,
		CentreCutOut,
		Centre16x9,
		Top16x9,
		Centre14x9,
		Top14x9,
		CentreCutOut14x9,
		Max
	};

	public enum AntennaMode
	{
		/// <summary>
		/// Undefined is -1, so Air starts at 0 and Max is 3, the count of modes.
		/// </summary>
		Undefined = -1,
		Air,
		Cable,
		Satellite,
		Max
	}
	
	public enum AudioType
	{
		Invalid = -1,
		Undefined = 0,
		CleanEffects,
		HearingImpaired,
		VisualImpaired
	}; 

	public enum AutoAdjustmentState
	{
		Finish = 0,
		Start,
		Terminate
	}

	public enum Bandwidth
	{
		Unknown = -1,
		B5M = 0,
		B6M,
		B7M,
		B8M,
		B10M,
		B712M,
		/// <summary>
		/// Max aliases B712M (5) rather than lying one past it, so a range check against it must
		/// include Max.
		/// </summary>
		Max = B712M
	}

	public enum BuiltinSound
	{
		QuickReportChime1 = 0,
		QuickReportChime2,
		QuickReportChime3,
		QuickReportChime4,
		QuickReportChime5,
		ButtonOperationSound1,
		ButtonOperationSound2,
		ButtonOperationSound3,
		ButtonOperationSound4,
		ButtonOperationSound5,
		ButtonOperationSound6,
		ButtonOperationSound7,
		ButtonOperationSound8,
		AlertSound,
		NotAvailable1,
		NotAvailable2,
	}

	public enum CRIDType
	{	
		AllCRID = 0,
		TVAProgramCRID = 1,
		/// <summary>
		/// Values are explicit and out of order: each TVA kind (1 to 3) pairs with a plain kind 48
		/// higher (49 to 51).
		/// </summary>
		ProgramCRID = 49,
		TVASeriesCRID = 2,
		SeriesCRID = 50,
		TVARecommendationCRID = 3,
		RecommendationCRID = 51,
		UnknownCRID = 52
	};

	public enum CaptionDataMode
	{
		Invalid = -1,
		Digital,
		Analog
	};

	public enum DFC
	{
		Unknown = -1,
		None = 0,
		CCO,
		LB16x9,
		LB14x9,
	}

	public enum DLNAMediaProfile
	{
		MpegDirecTVSD = 0,
		AavTsHpHdAc3,
		MpegTsHdNa
	}
	
	public enum DigitalCopyControl
	{
		JpnCopyFree = 0,
		JpnCopyTenTimes,
		JpnCopyOnce,
		JpnCopyOnceTsoutDisabled,
		JpnCopyNever,
		JpnCopyNeverTsoutDisabled,
		JpnOutputProhibited

	};

	public enum Direction
	{	
		Horizontal = 0, 
		Vertical = 1,	
	};

	public enum EHybridSBTType
	{
		Invalid	= -1,
		DVB = 0,
		TTX,
		MAX
	};

	public enum EPGRawState
	{
		/// <summary>
		/// New is zero and every other value is a single bit, so states can be combined with
		/// bitwise OR.
		/// </summary>
		New			= 0x00, 
		Timeout			= 0x01, 
		Available		= 0x02, 
		Complete		= 0x04, 
		Inline			= 0x08, 
		Monitor			= 0x10, 
	};

	public enum EmergencyWarningSignalState
	{	
		End = 0, 
		Start,
	};

	public enum ExceptionScreenStateType
	{	
		MLS = 0,
		MHL = 1,
		PC = 2,
		Effect3D = 3,
		WideModel = 4,
	};

	public enum GameMode
	{
		Theater = 0,
		G3D,
		Normal
	};

	public enum Language
	{
		/// <summary>
		/// Min holds no language; codes run 1 to 103 and Other is 104.
		/// </summary>
		Min			= 0,
		KOR			= 1,
		ENG_US		= 2,
		SPA_US		= 3,
		FRA_US		= 4,
		POR_US		= 5,
		BUL			= 6,
		CRO			= 7,
		CZE			= 8,
		DAN			= 9,
		DUT			= 10,
		FIN			= 11,
		FRA			= 12,
		DEU			= 13,
		GRE			= 14,
		HUN			= 15,
		ITA			= 16,
		NOR			= 17,
		ENG			= 18,
		POL			= 19,
		POR			= 20,
		ROM			= 21,
		RUS			= 22,
		SER			= 23,
		SLK			= 24,
		SPA			= 25,
		SWE			= 26,
		TUR			= 27,
		CHI			= 28,
		HKG			= 29,
		TPE			= 30,
		JPN			= 31,
		MAO			= 32,
		CMN			= 33,
		YUE			= 34,
		HIN			= 35,
		EST			= 36,
		LAT			= 37,
		LTU			= 38,
		ARA			= 39,
		PER			= 40,
		QAA			= 41,
		AD			= 42,
		CAT			= 43,
		VAL			= 44,
		THA			= 45,
		HEB			= 46,
		IND			= 47,
		VIE			= 48,
		URD			= 49,
		AFR			= 50,
		ZUL			= 51,
		XHO			= 52,
		YOR			= 53,
		IGB			= 54,
		HAU			= 55,
		SWA			= 56,
		AMH			= 57,
		TAM			= 58,
		IRA			= 59,
		FIL			= 60,
		LIT			= 61,
		LAV			= 62,
		SLV			= 63,
		ALB			= 64,
		UKR			= 65,
		KAZ			= 66,
		MKD			= 67,
		MAY			= 68,
		WEL			= 69,
		GLA			= 70,
		IRI			= 71,
		AKA			= 72,
		TWI			= 73,
		EWE			= 74,
		GAA			= 75,
		NZI			= 76,
		NBL			= 77,
		NSO			= 78,
		SSW			= 79,
		TSO			= 80,
		TSN			= 81,
		VEN			= 82,
		UZB			= 83,
		AZE			= 84,
		MON			= 85,
		BOS			= 86,
		BEN			= 87,
		TEL			= 88,
		MAR			= 89,
		KOK			= 90,
		GUJ			= 91,
		KAN			= 92,
		MAL			= 93,
		ORI			= 94,
		SOT			= 95,
		PAN			= 96,
		ASM			= 97,
		DAG			= 98,
		XSM			= 99,
		QAB			= 100,
		QAC			= 101,
		MSA			= 102,
		ZHO			= 103,
		Other		= 104,
		/// <summary>
		/// Max shares 104 with Other, so it names the last member instead of one past it.
		/// </summary>
		Max			= 104
	};

	public enum CommonTag : short
	{
		Empty = 0
	};
}
