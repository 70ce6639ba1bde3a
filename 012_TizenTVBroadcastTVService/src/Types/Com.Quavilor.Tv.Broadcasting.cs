using System.Runtime.InteropServices;

namespace Tizen.TV.Broadcast.TVService.Types{/// <summary>
/// Language Code.
/// </summary>
public enum LanguageCode
{
/// <summary>
/// Unknown.
/// </summary>
Unknown = -1,
DigitalMin = 4276544,
/// <summary>
/// Korean.
/// </summary>
KOR = 7040882,
/// <summary>
/// German.
/// </summary>
DEU = 6579573,
/// <summary>
/// English.
/// </summary>
ENG = 6647399,
/// <summary>
/// Spanish.
/// </summary>
SPA = 7565409,
/// <summary>
/// French.
/// </summary>
FRA = 6713953,
/// <summary>
/// French.
/// </summary>
FRE = 6713957,
/// <summary>
/// Japanese.
/// </summary>
JPN = 6975598,
/// <summary>
/// Chinese (Traditional).
/// </summary>
CHI = 6514793,
/// <summary>
/// Chinese.
/// </summary>
CHS = 6514803,
/// <summary>
/// GERMAN.
/// </summary>
GER = 6776178,
/// <summary>
/// Italian.
/// </summary>
ITA = 6911073,
/// <summary>
/// Russian.
/// </summary>
RUS = 7501171,
/// <summary>
/// Dutch.
/// </summary>
DUT = 6583668,
/// <summary>
/// Portuguese.
/// </summary>
POR = 7368562,
/// <summary>
/// Swedish.
/// </summary>
SWE = 7567205,
/// <summary>
/// Bulgarian.
/// </summary>
BUL = 6452588,
/// <summary>
/// Serbian.
/// </summary>
SCR = 7562098,
/// <summary>
/// Czech.
/// </summary>
CZE = 6519397,
/// <summary>
/// Greek.
/// </summary>
GRE = 6779493,
/// <summary>
/// Hungarian.
/// </summary>
HUN = 6845806,
/// <summary>
/// Polish.
/// </summary>
POL = 7368556,
/// <summary>
/// Romanian.
/// </summary>
ROM = 7501165,
/// <summary>
/// Turkish.
/// </summary>
TUR = 7632242,
/// <summary>
/// Danish.
/// </summary>
DAN = 6578542,
/// <summary>
/// Finnish.
/// </summary>
FIN = 6711662,
/// <summary>
/// Norwegian.
/// </summary>
NOR = 7237490,
/// <summary>
/// Serbian.
/// </summary>
SRP = 7565936,
/// <summary>
/// Welsh.
/// </summary>
WEL = 6519149,
/// <summary>
/// Gaelic.
/// </summary>
GLA = 6775912,
/// <summary>
/// Irish.
/// </summary>
IRI = 6910569,
/// <summary>
/// Slovak.
/// </summary>
SLK = 7564395,
/// <summary>
/// Maori.
/// </summary>
MAO = 7168367,
/// <summary>
/// Mandarin.
/// </summary>
CMN = 6516078,
/// <summary>
/// Cantonese.
/// </summary>
YUE = 7959909,
/// <summary>
/// Hindi.
/// </summary>
HIN = 6842734,
/// <summary>
/// ISO.
/// </summary>
QAA = 7430497,
/// <summary>
/// ISO.
/// </summary>
QAB = 7430498,
/// <summary>
/// ISO.
/// </summary>
QAC = 7430499,
AD = 6382624,
NAR = 7233906,
CAT = 6513012,
VAL = 7758188,
UND = 7695972,
GLG = 6777959,
EUS = 6649203,
TAM = 7627117,
AUTO = 7960953,
EST = 6648692,
ARA = 6386273,
PER = 7366002,
THA = 7628897,
HEB = 6841698,
IND = 6909540,
VIE = 7760229,
URD = 7696996,
AFR = 6383218,
ZUL = 8025452,
XHO = 7891055,
YOR = 7958386,
IGB = 6907746,
HAU = 6840693,
SWA = 7567201,
AMH = 6385000,
IRA = 6910561,
FIL = 6711660,
LIT = 7104884,
LAV = 7102838,
SLV = 7564406,
ALB = 6384738,
UKR = 7695218,
KAZ = 7037306,
MKD = 7170916,
MAY = 7168377,
HRV = 6845046,
AKA = 6384481,
TWI = 7632745,
EWE = 6649701,
GAA = 6775137,
NZI = 7240297,
NBL = 7234156,
NSO = 7238511,
SOT = 7565172,
SSW = 7566199,
TSO = 7631727,
TSN = 7631726,
VEN = 7759214,
MUL = 7173484,
UZB = 7699042,
AZE = 6388325,
MON = 7171950,
BOS = 6451059,
BEN = 6448494,
TEL = 7628140,
MAR = 7168370,
KOK = 7040875,
GUJ = 6780266,
KAN = 7037294,
MAL = 7168364,
ORI = 7303785,
PAN = 7364974,
ASM = 6386541,
DAG = 6578535,
XSM = 7893869,
MSA = 7172961,
ZHO = 8022127,
N888 = 3684408,
GOS = 6778739,
/// <summary>
/// Undefined.
/// </summary>
Undefined = 8026747,
DigitalMax = 8026747,
}
/// <summary>
/// The Locked mode.
/// </summary>
public enum LockedMode
{
/// <summary>
/// Off.
/// </summary>
Off,
/// <summary>
/// Normal.
/// </summary>
Normal,
/// <summary>
/// Time.
/// </summary>
Time,
/// <summary>
/// The max.
/// </summary>
Max,
}
/// <summary>
/// The Main size type.
/// </summary>
public enum MainSize
{
/// <summary>
/// 16:9.
/// </summary>
R16x9,
/// <summary>
/// the native
/// flg_size1="1" frt="zoom1" details="Zoom1" />.
/// </summary>
Zoom1,
/// <summary>
/// the native
/// flg_size1="2" frt="zoom2" details="Zoom2" />.
/// </summary>
Zoom2,
/// <summary>
/// the native
/// flg_size1="3" frt="HZoom" details="HZoom" />.
/// </summary>
Hzoom,
/// <summary>
/// 4:3.
/// </summary>
R4x3,
/// <summary>
/// Full.
/// </summary>
Full,
/// <summary>
/// Letter box.
/// </summary>
Letterbox,
/// <summary>
/// Wide.
/// </summary>
Wide,
/// <summary>
/// the native
/// flg_size1="8" frt="MwFit" details="Auto" />.
/// </summary>
Auto,
/// <summary>
/// the native
/// flg_size1="9" frt="16x9FIT" details="Wide4x3" />.
/// </summary>
Wide4x3,
/// <summary>
/// the native
/// flg_size1="10" frt="AUTOFULL" details="Zoom" />.
/// </summary>
Zoom,
/// <summary>
/// the native
/// flg_size1="11" frt="WIDEMOVIE" details="WideMFM" />.
/// </summary>
WideMFM,
/// <summary>
/// the native
/// flg_size1="12" frt="WIDEZOOM" details="Fill" />.
/// </summary>
Fill,
/// <summary>
/// Anamorphic.
/// </summary>
Anamorphic,
/// <summary>
/// Custom.
/// </summary>
Custom,
/// <summary>
/// the native
/// flg_size1="15" frt="AUTOWIDE1" details="Auto1" />.
/// </summary>
Auto1,
/// <summary>
/// the native
/// flg_size1="16" frt="AUTOWIDE2" details="Auto2" />.
/// </summary>
Auto2,
/// <summary>
/// Default.
/// </summary>
Default,
/// <summary>
/// Original.
/// </summary>
Original,
/// <summary>
/// Mode1.
/// </summary>
Mode1,
/// <summary>
/// Mode2.
/// </summary>
Mode2,
/// <summary>
/// the native
/// flg_size1="21" frt="ZOOM1_downscale" details="Zoom1Dw" />.
/// </summary>
Zoom1Dw,
/// <summary>
/// the native
/// flg_size1="22" frt="AFD14x9" details="AFD14x9" />.
/// </summary>
AFD14x9,
/// <summary>
/// Normal.
/// </summary>
Normal,
/// <summary>
/// Original ratio.
/// </summary>
OriginalRatio,
/// <summary>
/// Alternative view.
/// </summary>
AlternativeView,
/// <summary>
/// The max.
/// </summary>
Max,
}
/// <summary>
/// Modulation.
/// </summary>
public enum Modulation
{
/// <summary>
/// Unknown.
/// </summary>
Unknown = -1,
/// <summary>
/// QAM16.
/// </summary>
QAM16,
/// <summary>
/// QAM64.
/// </summary>
QAM64,
/// <summary>
/// QAM128.
/// </summary>
QAM128,
/// <summary>
/// QAM256.
/// </summary>
QAM256,
/// <summary>
/// 8VSB.
/// </summary>
VSB8,
/// <summary>
/// 16VSB.
/// </summary>
VSB16,
/// <summary>
/// NTSC.
/// </summary>
NTSC,
/// <summary>
/// QPSK.
/// </summary>
QPSK,
/// <summary>
/// PAL.
/// </summary>
PAL,
/// <summary>
/// DMB-T.
/// </summary>
DMBT,
/// <summary>
/// OFDM.
/// </summary>
OFDM,
/// <summary>
/// ISDB-T.
/// </summary>
ISDB_T,
/// <summary>
/// ISDB-S.
/// </summary>
ISDB_S,
/// <summary>
/// GB/T Satellite.
/// </summary>
GB_S,
/// <summary>
/// GB/T M.
/// </summary>
GB_M,
/// <summary>
/// QAM32.
/// </summary>
QAM32,
/// <summary>
/// 8PSK.
/// </summary>
M8PSK,
/// <summary>
/// 16APSK.
/// </summary>
M16APSK,
/// <summary>
/// 32APSK.
/// </summary>
M32APSK,
/// <summary>
/// OFDM T2.
/// </summary>
OFDMT2,
/// <summary>
/// The max.
/// </summary>
Max = OFDMT2,
}
/// <summary>
/// Multi sound mode.
/// </summary>
public enum MultiSoundMode
{
/// <summary>
/// Unknown.
/// </summary>
Unknown,
/// <summary>
/// Mono.
/// </summary>
Mono,
/// <summary>
/// Stereo.
/// </summary>
STEREO,
/// <summary>
/// SAP.
/// </summary>
Sap,
/// <summary>
/// Stereo SAP.
/// </summary>
StereoSap,
/// <summary>
/// Language 1.
/// </summary>
Language1,
/// <summary>
/// Language 2.
/// </summary>
Language2,
/// <summary>
/// Dual.
/// </summary>
Dual,
/// <summary>
/// Nicam Mono.
/// </summary>
NicamMono,
/// <summary>
/// Nicam Stereo.
/// </summary>
NicamStereo,
/// <summary>
/// Nicam Language 1.
/// </summary>
NicamLanguage1,
/// <summary>
/// Nicam Language 2.
/// </summary>
NicamLanguage2,
/// <summary>
/// Nicam Dual.
/// </summary>
NicamDual,
}
/// <summary>
/// The mute mode.
/// </summary>
public enum MuteMode
{
/// <summary>
/// Normal.
/// </summary>
Normal,
/// <summary>
/// Master.
/// </summary>
Master,
/// <summary>
/// Channel Lock.
/// </summary>
ChannelLock,
}
/// <summary>
/// Navigation Mode.
/// </summary>
public enum NavigationMode
{
/// <summary>
/// All.
/// </summary>
All,
/// <summary>
/// Digital.
/// </summary>
Digital,
/// <summary>
/// Analog.
/// </summary>
Analog,
/// <summary>
/// Favorites.
/// </summary>
Favorites,
/// <summary>
/// Satellite.
/// </summary>
Satellite,
/// <summary>
/// Provider.
/// </summary>
Provider,
/// <summary>
/// Scrambled.
/// </summary>
Scrambled,
/// <summary>
/// Free.
/// </summary>
Free,
/// <summary>
/// Bouquets.
/// </summary>
Bouquets,
/// <summary>
/// Themes.
/// </summary>
Themes,
/// <summary>
/// Genres.
/// </summary>
Genres,
/// <summary>
/// TV.
/// </summary>
TV,
/// <summary>
/// Radio.
/// </summary>
Radio,
/// <summary>
/// Other.
/// </summary>
Other,
/// <summary>
/// Full.
/// </summary>
Full,
/// <summary>
/// Without3D.
/// </summary>
Without3D,
/// <summary>
/// Virtual.
/// </summary>
Virtual,
/// <summary>
/// HotelBank.
/// </summary>
HotelBank,
/// <summary>
/// HotelGenre.
/// </summary>
HotelGenre,
/// <summary>
/// HotelCountry.
/// </summary>
HotelCountry,
}
/// <summary>
/// Navigation Sort Mode.
/// </summary>
public enum NavigationSortMode
{
/// <summary>
/// The default.
/// </summary>
Default,
/// <summary>
/// By Name.
/// </summary>
BYNAmE,
}
/// <summary>
/// The PC position.
/// </summary>
public enum PCPosition
{
/// <summary>
/// Move Up.
/// </summary>
MoveUp,
/// <summary>
/// Move Down.
/// </summary>
MoveDown,
/// <summary>
/// Move Left.
/// </summary>
MoveLeft,
/// <summary>
/// Move Right.
/// </summary>
MoveRight,
}
/// <summary>
/// Pip State.
/// </summary>
public enum PIPState
{
/// <summary>
/// pip off.
/// </summary>
PipOff,
/// <summary>
/// pip on.
/// </summary>
PipOn,
}
/// <summary>
/// PictureSizeSubMenuType.
/// </summary>
public enum PictureSizeSubMenuType
{
/// <summary>
/// The auto wide.
/// </summary>
AutoWide,
/// <summary>
/// Screen Mode 4:3.
/// </summary>
ScreenMode4x3,
/// <summary>
/// Screen Fit.
/// </summary>
ScreenFit,
/// <summary>
/// The zoom position.
/// </summary>
ZoomPosition,
/// <summary>
/// The panorama.
/// </summary>
Panorama,
}
/// <summary>
/// The picture size type.
/// </summary>
public enum PictureSizeType
{
P16x9 = 0,
/// <summary>
/// Same as 17.
/// </summary>
Zoom,
Custom = 2,
/// <summary>
/// Same as 23.
/// </summary>
P4x3,
/// <summary>
/// Same as 18.
/// </summary>
Normal21x9,
Auto21x9 = 5,
Caption21x9 = 6,
/// <summary>
/// Same as 24.
/// </summary>
OriginalRatio,
WSS4x3 = 8,
WSS16x9 = 9,
WSSZoom1 = 10,
WSSZoom1DN = 11,
WSSZoom2 = 12,
WSSWidezoom = 13,
WSS14x9 = 14,
}
/// <summary>
/// The position.
/// </summary>
public enum Position
{
/// <summary>
/// Top left.
/// </summary>
TopLeft,
/// <summary>
/// Top right.
/// </summary>
TopRight,
/// <summary>
/// Bottom right.
/// </summary>
BottomRight,
/// <summary>
/// Bottom left.
/// </summary>
BottomLeft,
/// <summary>
/// Middle left.
/// </summary>
MiddleLeft,
/// <summary>
/// Custom.
/// </summary>
Custom,
/// <summary>
/// Default.
/// </summary>
Default,
}
/// <summary>
/// Indicating the preference of resolution.
/// </summary>
public enum PreferedResolution
{
/// <summary>
/// Off.
/// </summary>
Off = 0,
/// <summary>
/// 1024x768.
/// </summary>
R1024x768,
/// <summary>
/// 1280x768.
/// </summary>
R1280x768,
/// <summary>
/// 1360x768.
/// </summary>
R1360x768,
/// <summary>
/// 1366x768.
/// </summary>
R1366x768,
}
/// <summary>
/// Profile.
/// </summary>
public enum Profile
{
/// <summary>
/// Unknown.
/// </summary>
Unknown = 0,
/// <summary>
/// Main tuner for Main display.
/// </summary>
Main,
/// <summary>
/// for PIP display.
/// </summary>
PIP = 101,
/// <summary>
/// for Dual View display.
/// </summary>
Dual = 201,
/// <summary>
/// for Service record.
/// </summary>
Record = 301,
/// <summary>
/// for Service analysis, UI is not necessary to draw video.
/// </summary>
Analysis = 401,
/// <summary>
/// Media Output.
/// </summary>
Media = 601,
/// <summary>
/// Pictures for MultiScreen and On demand.
/// </summary>
Background = 701,
/// <summary>
/// The max.
/// </summary>
Max = 65535,
}
/// <summary>
/// The RectangleSize type.
/// </summary>
public enum RectangleSize
{
/// <summary>
/// For PIP Size.
/// </summary>
PIPSmall,
/// <summary>
/// For PIP Size.
/// </summary>
PIPMedium,
/// <summary>
/// For PIP Size.
/// </summary>
PIPLarge,
/// <summary>
/// For PIP Size.
/// </summary>
PIPDoubleSmall,
/// <summary>
/// For PIP Size.
/// </summary>
PIPDoubleSmall2,
/// <summary>
/// For PIP Size.
/// </summary>
PIPDoubleLarge,
/// <summary>
/// For PIP Size (external sources).
/// </summary>
PIG,
/// <summary>
/// For PIP Size (external sources).
/// </summary>
PIPPOP,
/// <summary>
/// Default.
/// </summary>
Defalut,
/// <summary>
/// Custom.
/// </summary>
Custom,
/// <summary>
/// Wide PC.
/// </summary>
WidePC,
/// <summary>
/// PC 4x3.
/// </summary>
PC4x3,
};
/// <summary>
/// Resolution mode.
/// </summary>
public enum ResolutionMode
{
/// <summary>
/// Unknown.
/// </summary>
Unknown = -1,
/// <summary>
/// Same as 4:3 in TIPS.
/// </summary>
SD,
/// <summary>
/// Same as 16:9 in TIPS.
/// </summary>
HD,
/// <summary>
/// Full HD.
/// </summary>
FullHD,
/// <summary>
/// 3840 x 2160 UD.
/// </summary>
UD3840,
/// <summary>
/// 4096 x 2160 UD.
/// </summary>
UD,
/// <summary>
/// PC.
/// </summary>
PC,
}
/// <summary>
/// The Running Status type of service.
/// </summary>
public enum RunningStatus
{
/// <summary>
/// No values.
/// </summary>
Undefined = -1,
/// <summary>
/// The event is not running.
/// </summary>
NotRunning = 1,
/// <summary>
/// The event will start shortly.
/// </summary>
StartsSoon,
/// <summary>
/// The event is pausing.
/// </summary>
Pausing,
/// <summary>
/// The event is running.
/// </summary>
Running,
/// <summary>
/// The event is off the air.
/// </summary>
OffAir,
}
/// <summary>
/// The screen fit opption type.
/// </summary>
public enum ScreenFitOptionType
{
/// <summary>
/// Off.
/// </summary>
Off,
/// <summary>
/// On.
/// </summary>
On,
/// <summary>
/// Auto.
/// </summary>
Auto,
}
/// <summary>
/// Screen Mode Data.
/// </summary>
public enum ScreenModeData
{
/// <summary>
/// 16:9.
/// </summary>
M16x9,
/// <summary>
/// Wide Zoom.
/// </summary>
WideZoom,
/// <summary>
/// Zoom.
/// </summary>
Zoom,
/// <summary>
/// 4:3.
/// </summary>
M4x3,
/// <summary>
/// 21:9.
/// </summary>
M21x9,
}
/// <summary>
/// service data tag.
/// </summary>
public enum ServiceDataTag
{
TagMin = -1,
/// <summary>
/// the native
/// tag="SI_STORED_INT_SERVICE_TYPE" details="ChannelType" />.
/// </summary>
ChannelType = 1,
/// <summary>
/// tag="SI_STORED_INT_CHANNEL_NUMBER" details="ChannelNumber" />.
/// </summary>
ChannelNumber,
/// <summary>
/// profile="SERVICE_TYPE" details="ServiceProfile" />.
/// </summary>
ServiceProfile,
Frequency,
Bandwidth,
/// <summary>
/// the native
/// tag="SI_STORED_INT_MODULATION_TYPE" details="Modulation" />.
/// </summary>
Modulation,
SymbolRate,
/// <summary>
/// the native
/// tag="SI_STORED_INT_POLARISATION" details="Polarisation" />.
/// </summary>
Polarisation = 93,
LNA = 8,
/// <summary>
/// the native added for DA. <service
/// tag="SI_STORED_INT_DIGITAL" details="Digital" />.
/// </summary>
Digital,
/// <summary>
/// the native
/// tag="SI_STORED_INT_GROUP_ID" details="GroupID" />.
/// </summary>
GroupID,
/// <summary>
/// tag="SI_STORED_INT_SYNC_SERVICE" details="SyncService" />.
/// </summary>
SyncService,
TuneTime = 85,
/// <summary>
/// tag="SI_STORED_INT_SIGNAL_STRENGTH" details="SignalStrength" />.
/// </summary>
SignalStrength = 99,
/// <summary>
/// tag="SI_STORED_INT_SIGNAL_QUALITY" details="SignalQuality" />.
/// </summary>
SignalQuality = 100,
/// <summary>
/// tag="SI_STORED_INT_BIT_ERROR_RATE" details="BitErrorRate" />.
/// </summary>
BitErrorRate = 102,
FirstSgnlLossTime = 109,
/// <summary>
/// tag="SI_STORED_INT_MSG_SERVICE_ID" details="ServiceID" />.
/// </summary>
ServiceID = 12,
/// <summary>
/// tag="SI_STORED_INT_MSG_MAJOR_NUMBER" details="Major" />.
/// </summary>
Major,
/// <summary>
/// tag="SI_STORED_INT_MSG_MINOR_NUMBER" details="Minor" />.
/// </summary>
Minor,
/// <summary>
/// tag="SI_STORED_INT_MSG_SERVICE_ID" details="ProgramNumber" />.
/// </summary>
ProgramNumber,
/// <summary>
/// tag="SI_STORED_INT_SERVICE_NAME" details="ServiceName" />.
/// </summary>
ServiceName,
/// <summary>
/// tag="SI_STORED_INT_DESCRIPTOR_TAG" deck="(108)" details="ServiceType" />.
/// </summary>
ServiceType,
/// <summary>
/// tag="SI_STORED_INT_TS_ID" details="TransportStreamID" />.
/// </summary>
TransportStreamID,
/// <summary>
/// tag="SI_STORED_INT_VIDEO_TYPE" details="VideoEncodeType" />.
/// </summary>
VideoEncodeType,
/// <summary>
/// tag="SI_STORED_INT_VIDEO_PID" details="VideoPID" />.
/// </summary>
VideoPID,
/// <summary>
/// the native
/// tag="SI_STORED_INT_VIDEO_PCR_PID" details="ProgramClockReferencePID" />.
/// </summary>
ProgramClockReferencePID,
/// <summary>
/// tag="SI_SERVICE_LOCKMODE" details="LockedMode" />.
/// </summary>
LockedMode,
/// <summary>
/// tag="SI_STORED_INT_REMEMBERED" details="Remembered" />.
/// </summary>
Remembered,
/// <summary>
/// tag="SI_STORED_INT_REMEMBERED_BY_SI" details="RememberedBySI" />.
/// </summary>
RememberedBySI,
/// <summary>
/// tag="SI_STORED_INT_ELIMINATED" details="Eliminated" />.
/// </summary>
Eliminated,
/// <summary>
/// tag="SI_SERVICE_HIDE" details="HideGuide" />.
/// </summary>
HideGuide,
/// <summary>
/// tag="SI_SERVICE_FAVOURITE" details="Hidden" />.
/// </summary>
Hidden,
/// <summary>
/// the native
/// tag="SI_STORED_INT_SERVICE_3D" details="Service3D" />.
/// </summary>
Service3D,
/// <summary>
/// tag="SI_STORED_INT_SCRAMBLED" details="Scrambled" />.
/// </summary>
Scrambled,
/// <summary>
/// the native
/// tag="SI_STORED_INT_SCRAMBLED_IN_PMT" details="ScrambledInPMT" />.
/// </summary>
ScrambledInPMT = 101,
/// <summary>
/// tag="SI_STORED_INT_DEFAULT_SERVICE" details="DefaultService" />.
/// </summary>
DefaultService = 30,
/// <summary>
/// the native
/// tag="SI_STORED_INT_RESOLUTION_TYPE" details="ResolutionInfoType" />.
/// </summary>
ResolutionInfoType = 117,
/// <summary>
/// the native
/// tag="SI_STORED_INT_RESOLUTION_WIDTH" details="ResolutionInfoWidth" />.
/// </summary>
ResolutionInfoWidth = 118,
/// <summary>
/// the native
/// tag="SI_STORED_INT_RESOLUTION_HEIGHT" details="ResolutionInfoHeight" />.
/// </summary>
ResolutionInfoHeight = 119,
/// <summary>
/// the native
/// tag="SI_STORED_INT_RESOLUTION_FR_NUM" details="ResolutionInfoFrNum" />.
/// </summary>
ResolutionInfoFrNum = 120,
/// <summary>
/// the native
/// tag="SI_STORED_INT_RESOLUTION_FR_DENOM" details="ResolutionInfoFrDenom" />.
/// </summary>
ResolutionInfoFrDenom = 121,
/// <summary>
/// the native added for SD DG. <service
/// tag="SI_STORED_INT_MODIFIED_BY_USER" details="ModifiedByUser" />.
/// </summary>
ModifiedByUser = 129,
/// <summary>
/// tag="SI_STORED_INT_MFT_TYPE" details="MftType" />.
/// </summary>
MftType = 31,
/// <summary>
/// tag="SI_STORED_INT_MFT_FREQUENCY" details="MftFrequency" />.
/// </summary>
MftFrequency,
/// <summary>
/// tag="SI_STORED_INT_AUTO_COLOR" details="AutoColor" />.
/// </summary>
AutoColor,
/// <summary>
/// tag="SI_STORED_INT_COLOR_SYSTEM" details="ColorSystem" />.
/// </summary>
ColorSystem,
/// <summary>
/// tag="SI_STORED_INT_TV_SYSTEM" details="SoundSystem" />.
/// </summary>
SoundSystem,
/// <summary>
/// tag="SI_STORED_INT_CROSS_TALK_NR" details="CrossTalkNr" />.
/// </summary>
CrossTalkNr,
SourceID = 37,
/// <summary>
/// tag="SI_3D_STORED_INT_SUB_VIDEO_PID" details="SubVideoPID3D" />.
/// </summary>
SubVideoPID3D,
/// <summary>
/// the native
/// tag="SI_STORED_INT_SUB_VIDEO_TYPE" details="SubVideoEncodeType3D" />.
/// </summary>
SubVideoEncodeType3D,
/// <summary>
/// the native
/// tag="SI_STORED_INT_MSG_STREAM_COUNT" details="StreamCount" />.
/// </summary>
StreamCount = 111,
/// <summary>
/// Metadata format.
/// </summary>
MetaDataFormat = 112,
/// <summary>
/// tag="SI_STORED_INT_MSG_NETWORK_ID" details="NetworkID" />.
/// </summary>
NetworkID = 40,
/// <summary>
/// the native
/// tag="SI_STORED_INT_ORIGINAL_NETWORK_ID" details="OriginalNetworkID" />.
/// </summary>
OriginalNetworkID,
/// <summary>
/// col="Service LCN List Index" details="LCN" />.
/// </summary>
LCN,
/// <summary>
/// list index" details="HDLCN" />.
/// </summary>
HDLCN,
/// <summary>
/// tag="SI_STORED_INT_DESKTOP_SERVICE" details="HdSimulcast" />.
/// </summary>
HdSimulcast,
/// <summary>
/// tag="SI_3D_SERVICE_STATE" details="ServiceState" />.
/// </summary>
ServiceState,
/// <summary>
/// tag="SI_STORED_INT_HAS_GUIDANCE" details="Guidance" />.
/// </summary>
Guidance,
/// <summary>
/// tag="SI_STORED_INT_BOUQUET_ID" details="BouquetID" />.
/// </summary>
BouquetID = 65,
ProviderID = 68,
/// <summary>
/// tag="SI_STORED_STRING_PROVIDER_NAME" details="ProviderName" />.
/// </summary>
ProviderName,
/// <summary>
/// the native
/// tag="SI_STORED_INT_MULTILANG_SERVICE_NAME_LANG" deck="(86)" details="MultilangServiceNameLang" />.
/// </summary>
MultilangServiceNameLang = 86,
/// <summary>
/// the native
/// tag="SI_STORED_STRING_MULTILANG_SERVICE_NAME" details="MultilangServiceName" />.
/// </summary>
MultilangServiceName,
/// <summary>
/// tag="SI_STORED_STRING_SHORT_SERVICE_NAME" details="ShortServiceName" />.
/// </summary>
ShortServiceName,
/// <summary>
/// the native
/// tag="SI_STORED_INT_DEFAULT_AUTHORITY_ID" details="DefaultAuthorityID" />.
/// </summary>
DefaultAuthorityID,
/// <summary>
/// tag="SI_STORED_STRING_DEFAULT_AUTHORITY" details="DefaultAuthority" />.
/// </summary>
DefaultAuthority,
/// <summary>
/// service belonging to a specific content group.
/// </summary>
NumericSelect,
/// <summary>
/// tag="SI_STORED_STRING_DATA_STREAM" details="DataStream" />.
/// </summary>
DataStream,
/// <summary>
/// col="Running Status" details="RunningStatus" />.
/// </summary>
RunningStatus = 94,
/// <summary>
/// tag="SI_SERVICE_EIT_PF_FLAG" details="EITPfFlag" />.
/// </summary>
EITPfFlag,
/// <summary>
/// the native
/// tag="SI_STORED_INT_CAROUSEL_ID" details="CarouselID" />.
/// </summary>
CarouselID = 106,
/// <summary>
/// tag="SI_CHANNEL_HIERARCHY_PRIORITY" details="HierarchyPriority" />.
/// </summary>
HierarchyPriority = 47,
/// <summary>
/// the native
/// tag="SI_TERR_RCT_LINK_PID" details="RctPID" />.
/// </summary>
RctPID = 98,
/// <summary>
/// tag="SI_TERR_PLP_ID" details="PlpID" />.
/// </summary>
PlpID = 48,
/// <summary>
/// tag="SI_SERVICE_LOCKED_START_TIME" details="LockedTimeStart" />.
/// </summary>
LockedTimeStart,
/// <summary>
/// tag="SI_SERVICE_LOCKED_END_TIME" details="LockedTimeEnd" />.
/// </summary>
LockedTimeEnd,
/// <summary>
/// tag="SI_STORED_INT_MSG_FS_SERVICE_ID" details="FreesatID" />.
/// </summary>
FreesatID,
/// <summary>
/// tag="SI_STORED_INT_MSG_FS_SERVICE_FLAGS" details="FreesatAdultService" />.
/// </summary>
FreesatAdultService,
/// <summary>
/// tag="SI_STORED_INT_MSG_FS_NIT_REGION_BITS" details="FreesatRegion" />.
/// </summary>
FreesatRegion,
/// <summary>
/// tag="SI_STORED_INT_DP_SERVICE_ID" details="DPServiceID" />.
/// </summary>
DPServiceID,
/// <summary>
/// tag="SI_STORED_INT_DP_TS_ID" details="DPTransportStreamID" />.
/// </summary>
DPTransportStreamID,
/// <summary>
/// tag="SI_STORED_INT_DP_SERVICE_THEME" details="DPServiceTheme" />.
/// </summary>
DPServiceTheme,
/// <summary>
/// tag="SI_STORED_INT_DESKTOP_VIRTUAL_SERVICE_ID" details="HDVirtualServiceID" />.
/// </summary>
HDVirtualServiceID,
/// <summary>
/// service name is filled
/// with looked by Si".
/// </summary>
NCServiceLookedBySi = 61,
/// <summary>
/// tag="SI_SERVICE_FAV_1" details="ServiceFav" />.
/// </summary>
ServiceFav = 63,
/// <summary>
/// tag="SI_SERVICE_FAV_1" details="FavoriteID" />.
/// </summary>
FavoriteID = 63,
/// <summary>
/// tag="SI_SERVICE_FAV_1_ORDER" details="FavoriteOrder" />.
/// </summary>
FavoriteOrder,
/// <summary>
/// tag="SI_STORED_INT_TRANS_ID" details="TransponderID" />.
/// </summary>
TransponderID = 75,
/// <summary>
/// tag="SI_STORED_INT_SATELLITE_ID" details="SatelliteID" />.
/// </summary>
SatelliteID = 71,
/// <summary>
/// tag="SI_STORED_INT_MSG_LOGO_IDENTIFIER" details="LogoID" />.
/// </summary>
LogoID = 103,
/// <summary>
/// tag="SI_STORED_INT_MSG_LOGO_TRANSMISSION_VERSION" details="LogoVersion" />.
/// </summary>
LogoVersion,
/// <summary>
/// tag="SI_STORED_INT_AIRTEL_GENRE" details="AirtelGenre" />.
/// </summary>
AirtelGenre = 114,
/// <summary>
/// service public_api="false" in_public_api_doc="true" name="OnTVJsonMeta" tag="SI_STORED_STRING_ONTV_JSON_META" type="string">Json data from OnTV app.(110).
/// </summary>
OnTVJsonMeta = 110,
/// <summary>
/// tag="SI_STORED_INT_RELATED_ANTENNA_MODE" details="RelatedAntennaMode" />.
/// </summary>
RelatedAntennaMode = 115,
/// <summary>
/// public_api="false" in_public_api_doc="true" name="HotelProgramType" tag="SI_STORED_INT_HOTEL_PROGRAM_TYPE" type="integer">Only for HCT. Program type for
/// HCT can be obtained from the private_data_specifier_id 0x100.
/// </summary>
HotelProgramType = 122,
/// <summary>
/// tag="SI_HOTEL_BANK_ID" details="BankID" />.
/// </summary>
BankID = 123,
/// <summary>
/// tag="SI_HOTEL_COUNTRY_ID" details="CountryID" />.
/// </summary>
CountryID = 124,
/// <summary>
/// tag="SI_HOTEL_GENRE_ID" details="HotelGenreID" />.
/// </summary>
HotelGenreID = 127,
TagMax = 130,
}
/// <summary>
/// Service list type.
/// </summary>
public enum ServiceListType
{
/// <summary>
/// Displayable service list.
/// </summary>
Displayable,
/// <summary>
/// Navigable service list.
/// </summary>
Navigable,
}
/// <summary>
/// Mode.
/// </summary>
public enum ServiceMode
{
/// <summary>
/// unknown.
/// </summary>
Unknown = -1,
/// <summary>
/// atsc.
/// </summary>
ATSC = 0,
/// <summary>
/// dvb.
/// </summary>
DVB,
/// <summary>
/// isdb.
/// </summary>
ISDB,
/// <summary>
/// freesat.
/// </summary>
Freesat,
/// <summary>
/// canal digital sat.
/// </summary>
CanalDigitalSat,
/// <summary>
/// tivusat.
/// </summary>
TIVUSAT,
/// <summary>
/// CDTV_Telesat.
/// </summary>
CDTVVTelesat,
/// <summary>
/// Astra192E.
/// </summary>
Astra192e,
/// <summary>
/// Digital Plus.
/// </summary>
DigitalPlus,
/// <summary>
/// D-SMART.
/// </summary>
DSmart,
/// <summary>
/// Digiturk.
/// </summary>
Digiturk,
/// <summary>
/// TNTSat.
/// </summary>
Fransat,
/// <summary>
/// Freeviewnz SAT.
/// </summary>
FreeviewnzSat,
/// <summary>
/// N Plus.
/// </summary>
NCPlus,
/// <summary>
/// NOVA OPERATOR KABEL.
/// </summary>
NNK,
/// <summary>
/// Skylink.
/// </summary>
Skylink,
/// <summary>
/// Airtel.
/// </summary>
Airtel,
/// <summary>
/// HD Austria.
/// </summary>
HdAustria,
/// <summary>
/// OT AUSTRALIA.
/// </summary>
OTAU,
/// <summary>
/// CI Plus Operator Profile 1.
/// </summary>
CIOP1,
/// <summary>
/// CI Plus Operator Profile 2.
/// </summary>
CIOP2,
/// <summary>
/// DVB NorDig.
/// </summary>
DVBNT,
/// <summary>
/// MAGYARORSZAG.
/// </summary>
MAGYARORSZAG,
/// <summary>
/// POLSAT.
/// </summary>
Polsat,
/// <summary>
/// NTV Plus.
/// </summary>
NTVPlus,
/// <summary>
/// TELEKARTA.
/// </summary>
Telekarta,
/// <summary>
/// TRICOLOR.
/// </summary>
Tricolor,
/// <summary>
/// SUN_DIRECT.
/// </summary>
Sundirect,
/// <summary>
/// DIGI.
/// </summary>
DIGI,
/// <summary>
/// MTS_SAT.
/// </summary>
MTSSat,
/// <summary>
/// NAG_SAM_OP1.
/// </summary>
NagSamOp1,
/// <summary>
/// CI Plus Operator Profile1.
/// </summary>
CIOP3 = 30,
/// <summary>
/// NAG_SAM_OP2.
/// </summary>
NagSamOp2,
/// <summary>
/// NAG_SAM_OP3.
/// </summary>
NagSamOp3,
/// <summary>
/// NAG_SAM_OP4.
/// </summary>
NagSamOp4,
/// <summary>
/// The max.
/// </summary>
Max,
}
/// <summary>
/// Service Operator Spec Tag.
/// </summary>
public enum ServiceOperatorSpecTag
{
SpecCode = 0,
Country,
CountryCode,
DefaultPreferredLanguage,
DefaultSecondaryLanguage,
DeleteChannelBeforeAutoStore,
DTVDefaultScreenMode,
DefaultTimezoneRegion,
DefaultLatinTableIndex,
DefaultTripleOffset,
SupportHM,
EnableAutoWide,
SupportDataServiceAppType,
SupportStandbyScan,
SupportTimedChildLock,
PrivateDataSpecification,
AvailablePdsd0,
AvailablePdsd1,
AvailablePdsd2,
AvailablePdsd3,
RetuneAlternativeFreqOnSignalLoss,
DisplayAltFreq,
ScanSupportType,
TunerT2,
DefaultSatelliteID,
UnicodeConversionType,
Timezone0,
Timezone1,
Timezone2,
Timezone3,
Timezone4,
Timezone5,
Timezone6,
Timezone7,
Timezone8,
SupportFranceHDSimulcastSwap,
RCNAssignAlgorithm,
RCNCountryDiffer,
RCNMixedBaseOnCountry,
ServiceKeyType,
RCNConflictLocatorPolicy,
RCNConflictPriority,
LCNZeroPolicy,
FocusOnID,
FilterServiceHDLinkageType,
DeleteChannelWhenRCNConflict,
IgnoreOldServices,
RCNRangeLimitEnd,
RCNTempStart,
RCNCategoryStep,
EnableSDTOther,
EnableSDTActual,
EnableNITOther,
EnableBAT,
UseCompressedSchedEIT,
DefaultBouquetID,
DefaultRegionID,
SupportCountryAvailability,
EnableServiceListDesc,
ServiceOperatorSpecComponentOSEAudioInfoWithEIT,
TrustActualEITLocator,
FilterServicePrivateTempUse,
FilterServiceFreeCaMode,
FilterServiceAvailableDesc,
SupportReplacementService,
SupportServiceMark,
SupportNordigLCNDesc,
SupportDynamicSI,
SupportMultipleLCN,
SUPPORT_LCN_ON_THE_FLY,
NITRescanCondition,
NITSelectFastScanDesc,
ServiceListSelectionType,
TrustNITTSLoopOther,
NITEnableEITBarker,
UpdateAudioMethod,
SaveChannelWhenAutoStore,
SDTOtherPolicyType,
InvisibleServiceType,
DoNotUpdateChMapIfNoSDT,
TotOption,
CRID,
MoNIToringEvent,
IgnorePatTimeout,
CRIDStandardType,
UsePrimaryChannelNavigation,
SupportTTX,
SupportSBT,
DefaultSubtitleOnOffWhenReset,
AutoSBTNoMatchNoDisplay,
ShowHOHIfSBTModeNormal,
SBTPriority,
AudioHEAACHavePriorityOrder,
MhegEPG,
SignalInfoTune,
EPGTuneAround,
ParentalLock,
FullSearchParamAdd,
IgnoreCI,
DisplayNetworkName,
EditChannelNumber,
SupportEPGType,
ParentalRatingINITVal,
ParentalLockWhenChannelChange,
ParentalLockWithEIT,
Hide43ScreenSize,
HideEditChannelNumber,
CountryGroup,
MhegSupport,
MhpSupport,
UseSimpleChinese,
DefaultDescLanguage,
ExtendedEventIncludesShortEvent,
EITRunningStatusTrusted,
CharacterCodeByte = 124,
EncodingSecondByte,
EncodingThirdByte,
LCNRangeLimitEnd = 132,
DefaultServiceListNameLanguage = 133,
KeepRCNModifiedByUser,
Max = 135,
}
/// <summary>
/// Profile.
/// </summary>
public enum ServiceProfile
{
/// <summary>
/// unknown type.
/// </summary>
Unknown = -1,
/// <summary>
/// Atsc.
/// </summary>
ATSC,
/// <summary>
/// Isdb.
/// </summary>
ISDB,
/// <summary>
/// Dvb.
/// </summary>
DVB,
/// <summary>
/// Freesat.
/// </summary>
Freesat,
/// <summary>
/// Canal Digital Sat.
/// </summary>
CanalDigitalSat,
/// <summary>
/// Tivusat.
/// </summary>
Tivusat,
/// <summary>
/// CDTV Vtelesat.
/// </summary>
CDTVVTelesat,
/// <summary>
/// Astra192E.
/// </summary>
Astra192e,
/// <summary>
/// Digital Plus.
/// </summary>
DigitalPlus,
/// <summary>
/// Dsmart.
/// </summary>
DSmart,
/// <summary>
/// Digiturk.
/// </summary>
Digiturk,
/// <summary>
/// Fransat.
/// </summary>
Fransat,
/// <summary>
/// Freeview NZ Sat.
/// </summary>
FreeviewnzSat,
/// <summary>
/// NCPlus.
/// </summary>
NCPlus,
/// <summary>
/// NOVA NATIONAL KABEL.
/// </summary>
NNK,
/// <summary>
/// SKYLINK.
/// </summary>
Skylink,
/// <summary>
/// AIRTEL.
/// </summary>
Airtel,
/// <summary>
/// HD AUSTRIA.
/// </summary>
HdAustria,
/// <summary>
/// OTAU.
/// </summary>
OTAU,
/// <summary>
/// CI Plus Op 1.
/// </summary>
CIOP1,
/// <summary>
/// CI Plus Op 2.
/// </summary>
CIOP2,
/// <summary>
/// DVB NT.
/// </summary>
DVBNT,
/// <summary>
/// MAGYARORSZAG.
/// </summary>
MAGYARORSZAG,
/// <summary>
/// STB.
/// </summary>
STB,
/// <summary>
/// POLSAT.
/// </summary>
POLSAT,
/// <summary>
/// Tricolor.
/// </summary>
Tricolor,
/// <summary>
/// Telekarta.
/// </summary>
Telekarta,
/// <summary>
/// NTV plus.
/// </summary>
NTVPlus,
/// <summary>
/// Sun Direct.
/// </summary>
SunDirect,
/// <summary>
/// DIGI.
/// </summary>
DIGI,
/// <summary>
/// MTS Sat.
/// </summary>
MTSSat,
/// <summary>
/// NAG Sam Op 1.
/// </summary>
NagSamOp1,
/// <summary>
/// CI Plus Op1.
/// </summary>
CIOP3 = 31,
/// <summary>
/// NAG Sam Op 2.
/// </summary>
NagSamOp2,
/// <summary>
/// NAG Sam Op 3.
/// </summary>
NagSamOp3,
/// <summary>
/// NAG Sam Op 4.
/// </summary>
NagSamOp4,
}
/// <summary>
/// Service Type.
/// </summary>
public enum ServiceType
{
/// <summary>
/// Unknown.
/// </summary>
Unknown = -1,
/// <summary>
/// TV.
/// </summary>
TV = 1,
/// <summary>
/// Radio.
/// </summary>
Radio,
/// <summary>
/// Others.
/// </summary>
Other,
/// <summary>
/// Extension to handle other TV services.
/// </summary>
Ext,
}
/// <summary>
/// Side Gray.
/// </summary>
public enum SideGray
{
/// <summary>
/// dark.
/// </summary>
Dark,
/// <summary>
/// light.
/// </summary>
Light,
/// <summary>
/// off.
/// </summary>
Off,
}
/// <summary>
/// Signal data.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct SignalData
{
[FieldOffset(0)]
public ulong ll;
[FieldOffset(0)]
public fixed int l[2];
[FieldOffset(0)]
public fixed short s[4];
[FieldOffset(0)]
public fixed sbyte c[8];
}
/// <summary>
/// The signal quality.
/// </summary>
public enum SignalQuality
{
/// <summary>
/// Bad.
/// </summary>
Bad,
/// <summary>
/// Good.
/// </summary>
Good,
}
/// <summary>
/// Signal type.
/// </summary>
public enum SignalType
{
Begin = 0x0010,
/// <summary>
/// Searching channel signal.
/// </summary>
SignalSearchChannel = Begin,
/// <summary>
/// Founding channel signal.
/// </summary>
SignalChannelFound,
/// <summary>
/// Finish searching channel signal.
/// </summary>
SignalSearchChannelDone,
/// <summary>
/// Search option change signal.
/// </summary>
SignalSearchOptionChange,
SignalSearchServiceListFull,
/// <summary>
/// Is service list changed.
/// </summary>
SignalServiceListChanged,
/// <summary>
/// Digiturk automatic tuning signal.
/// </summary>
SignalDigiturkAutoTuningResult,
/// <summary>
/// EPG update completed signal.
/// </summary>
SignalEPGCompleted,
/// <summary>
/// Changing source completed signal.
/// </summary>
SignalProgramChanged,
/// <summary>
/// Changing external source start signal.
/// </summary>
SignalExtSourceChangeStart,
/// <summary>
/// External source signal check result : signal detected.
/// </summary>
SignalExtSourceSignalOk,
/// <summary>
/// External source signal check result : not supported resolution.
/// </summary>
SignalExtSourceNotSupport,
/// <summary>
/// External source signal check result : no source.
/// </summary>
SignalExtSourceNoSignal,
/// <summary>
/// External source signal check result : unplugged cable.
/// </summary>
SignalExtSourceUnplug,
/// <summary>
/// External source change progress : stopping.
/// </summary>
SignalExtSourceStop,
/// <summary>
/// PVR system event.
/// </summary>
SignalPVRSystemEvent,
SignalRatingChanged,
SignalChannelScrambledFound,
SignalSearchScramble,
SignalSearchScrambleDone,
/// <summary>
/// CI session closed.
/// </summary>
SignalCiMMISessionClosed,
/// <summary>
/// CI ASK dialog.
/// </summary>
SignalCiMMIEnquiryReceived,
/// <summary>
/// CI Text msg dialog.
/// </summary>
SignalCiMMITextReceived,
/// <summary>
/// CI menu dialog.
/// </summary>
SignalCiMMIMenuReceived,
/// <summary>
/// CI list dialog.
/// </summary>
SignalCiMMIListReceived,
/// <summary>
/// CI module status changed.
/// </summary>
SignalCiMMIStatusChanged,
/// <summary>
/// CI cam ready status change.
/// </summary>
SignalCiCamReadyStatusChanged,
/// <summary>
/// CI callback TS_PSISI_CAM_HANDLE_PARENTAL_RATING_VALUE for OCUR.
/// </summary>
SignalCiCheckParentalRatingHandlers,
/// <summary>
/// CI Pin Reply to PinMMIReq.
/// </summary>
SignalCiPinReplyToPinMMIReq,
/// <summary>
/// CI Pin Reply to PinCMD.
/// </summary>
SignalCiPinReplyToPinCmd,
/// <summary>
/// CI Pin Reply to PinPlayback.
/// </summary>
SignalCiPinReplyToPinPlayback,
/// <summary>
/// CI Pin Reply to PinEvent.
/// </summary>
SignalCiPinReplyToPinEvent,
/// <summary>
/// Viaccess (CAS) CI+ function.
/// </summary>
SignalRecvCurrentEvent,
/// <summary>
/// CI Application Information US callback start.
/// </summary>
SignalCiAppMMIStartApp,
/// <summary>
/// CI Application Information US callback Ack.
/// </summary>
SignalCiAppMMIileAck,
/// <summary>
/// CI Application Information US callback abort.
/// </summary>
SignalCiAppMMIAbortReq,
/// <summary>
/// CI Application Information US callback abort.
/// </summary>
SignalCiAppMMIAbortAck,
/// <summary>
/// CI UpgradeStatus Change Info.
/// </summary>
SignalCiCamUgradeStatusChange,
/// <summary>
/// CI OperatorProfile Status changed.
/// </summary>
SignalCiOperatorProfileStatusChange,
/// <summary>
/// CI SasStatusChange.
/// </summary>
SignalCiSasStatusChange,
/// <summary>
/// CI CaSystemsChange.
/// </summary>
SignalCiCaSystemsChange,
/// <summary>
/// CI Slot Test Result.
/// </summary>
SignalCiSlotTestResult,
/// <summary>
/// CI CAM Monitoring.
/// </summary>
SignalCiCamMonitorStatus,
/// <summary>
/// Tune is started to the specified major number.
/// </summary>
SignalTuneStart,
/// <summary>
/// Tune to the channel is finished successfully.
/// </summary>
SignalTuneSuccess,
/// <summary>
/// Can't lock tuner.
/// </summary>
SignalTunerLockFail,
/// <summary>
/// The service is locked.
/// </summary>
SignalServiceLocked,
/// <summary>
/// Tune to the channel is failed.
/// </summary>
SignalTuneStop,
/// <summary>
/// Signal strength is not good.
/// </summary>
SignalSignalStrength,
/// <summary>
/// TV mode is changed.
/// </summary>
SignalChangeTVMode,
/// <summary>
/// Video resolution is changed.
/// </summary>
SignalResolutionChanged,
/// <summary>
/// Captioning Data Mode Changed notice with siatn_captionData.
/// </summary>
SignalCaptionDescriptor,
/// <summary>
/// SI does not come until SI timeout.
/// </summary>
SignalSITimeOut,
/// <summary>
/// SI is changed.
/// </summary>
SignalSIChanged,
/// <summary>
/// Preparation ready on tuning.
/// </summary>
SignalTunePreparation,
/// <summary>
/// Tune is abandoned by tune forbid.
/// </summary>
SignalTuneAbandoned,
/// <summary>
/// Tune is finished successfully but signal strength is weak.
/// </summary>
SignalTuneWeakSignal,
/// <summary>
/// External source changing progress finished.
/// </summary>
SignalSourceStateChanged,
/// <summary>
/// MTS is changed.
/// </summary>
SignalMtsChanged,
/// <summary>
/// TVS framework is activated.
/// </summary>
SignalTvsActivate,
/// <summary>
/// TVS framework is deactivated.
/// </summary>
SignalTvsDeactivate,
/// <summary>
/// TVS framework is activated but UIMW should nothing.
/// </summary>
SignalIgnoreTvsActive,
/// <summary>
/// This signal deliver before tune.
/// </summary>
SignalDeliverySystemChanged,
/// <summary>
/// la_EIT present event is changed.
/// </summary>
SignalPresentEitChanged,
/// <summary>
/// la_EIT following event is changed.
/// </summary>
SignalFollowingEitChanged,
SignalSiStarted,
/// <summary>
/// The size of video picture is changed.
/// </summary>
SignalPictureSizeChange,
/// <summary>
/// Country variable is changed.
/// </summary>
SignalCountryChanged,
/// <summary>
/// The Stage is finished.
/// </summary>
SignalSearchHomingChannelDone,
/// <summary>
/// Pes signal changed.
/// </summary>
SignalPesChanged,
/// <summary>
/// Caption Data Mode is changed.
/// </summary>
SignalCaptionDataModeChanged,
/// <summary>
/// Lock is Success.
/// </summary>
SignalLockSuccess,
/// <summary>
/// BD Wise connection is changed.
/// </summary>
SignalBdwiseConnectedChange,
/// <summary>
/// It includes all about bdwise device: PSU, AV_Source.
/// </summary>
SignalBdwisePanelOffChange,
/// <summary>
/// VSI 3D change signal.
/// </summary>
SignalVSI3DChange,
/// <summary>
/// Unmute for EPic HDCP Block.
/// </summary>
SignalUnmuteVideo,
/// <summary>
/// Notify that new transponder is found from cable scan. After ML is, UI may ask to user whether home SVC is...
/// </summary>
SignalNewTranspondersDetected,
/// <summary>
/// bat_channel_info_changed.
/// </summary>
SignalBatChanged,
SignalReceivedMatched3DChannel,
/// <summary>
/// selected service isn't data service.
/// </summary>
SignalDataService,
/// <summary>
/// Scrambled service.
/// </summary>
SignalScrambledService,
/// <summary>
/// Clear service.
/// </summary>
SignalClearService,
/// <summary>
/// Not available service (removed or added after service list is built).
/// </summary>
SignalNotAvailableService,
/// <summary>
/// service changes is locked, but for checking da SI (pat,pmr,sdt) we sent a pat pmt request but not change the...
/// </summary>
SignalTuneForFeedingSi,
/// <summary>
/// Video Decode error detection.
/// </summary>
SignalCiVideodecErrorDetect,
/// <summary>
/// Rating is changed from guide.
/// </summary>
SignalRatingChangedFromGuide,
/// <summary>
/// Tune to the virtual major and minor number.
/// </summary>
SignalMajorTune,
/// <summary>
/// Tune to the virtual channel.
/// </summary>
SignalTuneVirtual,
/// <summary>
/// Virtual Tune is not supported.
/// </summary>
SignalTuneVirtualNotsupported,
SignalProgramChangeEpgDataDynamicUpdated,
/// <summary>
/// Called when callTVAPI_Demo_LoadEpgData() is completed.
/// </summary>
SignalEpgLoadCompleted,
/// <summary>
/// Request bouquet ID. If bouquet ID is missing. UI is able to inform the event by using this signal.
/// </summary>
SignalRequestBouquetID,
/// <summary>
/// TV system clock is updated when TOT/TDT is transferred.
/// </summary>
SignalSystemTimeUpdated,
/// <summary>
/// service bit : KR 3D service is disappeared completely.
/// </summary>
SignalKr3dserviceDisappear,
/// <summary>
/// Channel frequency is adjusted.
/// </summary>
SignalChannelFrequencyAdjustment,
/// <summary>
/// Signal to notify that SI survey is done by demux when TSN switch.
/// </summary>
SignalFedSectionsProcessed,
/// <summary>
/// Tuning Path Manager requests pipeline deactivation.
/// </summary>
SignalAsmDeactivatePipeline,
/// <summary>
/// Source change faile because of source defense.
/// </summary>
SignalSourceFailedByRSourceRestiction,
/// <summary>
/// Main + SubVideo Path source conflict.
/// </summary>
SignalMLSRSourceConflict,
/// <summary>
/// For DTG.
/// </summary>
SignalSubscribeChangeSubid,
SignalSourcechangePreparation,
SignalSourcechangeAbandoned,
/// <summary>
/// CI Cicam's answer for CA replacement request.
/// </summary>
SignalCiCAReply,
/// <summary>
/// Cam to respond a request to change services with the service replacement information.
/// </summary>
SignalCiTuneAckServiceChangeAllowed,
/// <summary>
/// Cam to respond a request to change services with the service replacement information.
/// </summary>
SignalCiTuneAckServiceChangeNotAllowed,
/// <summary>
/// This message can be sent if the host knows that a source conflict has been resolved by informing the user...
/// </summary>
SignalCiTuneAckSourceChangeAllowed,
/// <summary>
/// This message shall be sent if the host cannot change source because it will impact on services that are...
/// </summary>
SignalCiTuneAckSourceChangeNotAllowed,
/// <summary>
/// CAM to retune an SES tuner and that the host shall not allow service change.
/// </summary>
SignalCiRequestTuneBlocking,
SignalNorwayTimelockChanged,
/// <summary>
/// message about ce decoder or ap stop.
/// </summary>
SignalIgnoreTvsDeactive,
SignalPipelineActivateFail,
SignalSourceInfoChange,
SignalDualViewStop,
SignalJustUpdateServiceID,
/// <summary>
/// EWBS status was changed (0 ~ 4=then, 5=all was off).
/// </summary>
SignalEWBSStateChange,
/// <summary>
/// Change tuner release status which SBTVD requires.
/// </summary>
SignalCiTunerReleaseReplyStatus,
SignalTuneToServiceID,
SignalEWBSChanged,
/// <summary>
/// CAS Typeless Pipeline Tuner Info.
/// </summary>
SignalCasPipelineTunerStatus,
/// <summary>
/// Notification of Service Change in TVCAS framework.
/// </summary>
SignalCasServiceChange,
/// <summary>
/// Notification to set PIDs in TVCAS.
/// </summary>
SignalCasPidSet,
/// <summary>
/// Notification of Completion for TVCAS PID setting.
/// </summary>
SignalCasPidSetDone,
/// <summary>
/// Notification of the Tuner/Demodulator Lock Status of TVCAS.
/// </summary>
SignalCasTunerDemodulatorStatusChanged,
/// <summary>
/// Notification of the Decoder Error Status of TVCAS.
/// </summary>
SignalCasDecoderErrorStatusChanged,
End = 0x0fff,
}
/// <summary>
/// Sort Order.
/// </summary>
public enum SortOrder
{
/// <summary>
/// Ascending.
/// </summary>
Ascending,
/// <summary>
/// Descending.
/// </summary>
Descending,
}
/// <summary>
/// Available source case.
/// </summary>
public enum Source
{
/// <summary>
/// Undefined.
/// </summary>
Undefined = -1,
/// <summary>
/// TV.
/// </summary>
TV,
/// <summary>
/// AV 1.
/// </summary>
AV1,
/// <summary>
/// AV 2.
/// </summary>
AV2,
/// <summary>
/// AV 3.
/// </summary>
AV3,
/// <summary>
/// Svideo 1.
/// </summary>
SVIDEO1,
/// <summary>
/// Svideo 2.
/// </summary>
SVIDEO2,
/// <summary>
/// Svideo 3.
/// </summary>
SVIDEO3,
/// <summary>
/// Component 1.
/// </summary>
COMP1,
/// <summary>
/// Component 2.
/// </summary>
COMP2,
/// <summary>
/// Component 3.
/// </summary>
COMP3,
/// <summary>
/// PC 1.
/// </summary>
PC1,
/// <summary>
/// PC 2.
/// </summary>
PC2,
/// <summary>
/// PC 3.
/// </summary>
PC3,
/// <summary>
/// HDMI 1.
/// </summary>
HDMI1,
/// <summary>
/// HDMI 2.
/// </summary>
HDMI2,
/// <summary>
/// HDMI 3.
/// </summary>
HDMI3,
/// <summary>
/// HDMI 4.
/// </summary>
HDMI4,
/// <summary>
/// AV Scart 1.
/// </summary>
SCART1,
/// <summary>
/// AV Scart 2.
/// </summary>
SCART2,
/// <summary>
/// AV Scart 3.
/// </summary>
SCART3,
/// <summary>
/// DVI 1.
/// </summary>
DVI1,
/// <summary>
/// DVI 2.
/// </summary>
DVI2,
/// <summary>
/// DVI 3.
/// </summary>
DVI3,
/// <summary>
/// Dual view DTV 1.
/// </summary>
SourceDualViewDTV,
SourceDualViewHDMI,
/// <summary>
/// Dual view AV 1.
/// </summary>
SourceDualViewAV,
/// <summary>
/// Dual view SCART.
/// </summary>
SourceDualViewSCART,
/// <summary>
/// Dual view COMPONENT.
/// </summary>
SourceDualViewCOMP,
/// <summary>
/// Dual view PC.
/// </summary>
SourceDualViewPC,
/// <summary>
/// play back.
/// </summary>
Playback,
/// <summary>
/// Analysis.
/// </summary>
Analysis,
/// <summary>
/// HybridTV.
/// </summary>
HybridTV,
/// <summary>
/// MagicInfo.
/// </summary>
MagicInfo,
/// <summary>
/// Display Port 1.
/// </summary>
DisplayPort,
OPS,
/// <summary>
/// HD Base-T.
/// </summary>
HDBT,
/// <summary>
/// Internal MEDIA (PlayBack AV).
/// </summary>
PlaybackAV,
}
/// <summary>
/// Status of source.
/// </summary>
public enum SourceState
{
/// <summary>
/// None.
/// </summary>
None = -1,
/// <summary>
/// Setting.
/// </summary>
Setting,
/// <summary>
/// SignalOk.
/// </summary>
SignalOk,
/// <summary>
/// No Signal.
/// </summary>
NoSignal,
/// <summary>
/// Not Support.
/// </summary>
NotSupport,
/// <summary>
/// No UHD source.
/// </summary>
NoUHDrSource,
}
/// <summary>
/// The source status.
/// </summary>
public enum SourceStatus
{
/// <summary>
/// The unknown.
/// </summary>
Unknown = -1,
/// <summary>
/// The available.
/// </summary>
Available,
/// <summary>
/// The not available.
/// </summary>
NotAvailable,
/// <summary>
/// The not supported.
/// </summary>
NotSupported,
}
/// <summary>
/// The speaker.
/// </summary>
public enum Speaker
{
/// <summary>
/// The invalid.
/// </summary>
Invalid = -1,
/// <summary>
/// The main.
/// </summary>
Main,
/// <summary>
/// The SCART.
/// </summary>
SCART,
/// <summary>
/// The dual.
/// </summary>
Dual,
/// <summary>
/// The first bluetooth.
/// </summary>
Bt1,
/// <summary>
/// The second bluetooth.
/// </summary>
Bt2,
/// <summary>
/// The third bluetooth.
/// </summary>
Bt3,
/// <summary>
/// The forth bluetooth.
/// </summary>
Bt4,
/// <summary>
/// Ruis speaker.
/// </summary>
Ruis,
/// <summary>
/// The max.
/// </summary>
Max,
}
/// <summary>
/// The text type.
/// </summary>
public enum TextType
{
/// <summary>
/// Title.
/// </summary>
Title,
/// <summary>
/// Extended Text.
/// </summary>
ExtendedText,
/// <summary>
/// descriptor_rawdata.
/// </summary>
DescriptorRawData,
/// <summary>
/// Source Name.
/// </summary>
SourceName,
/// <summary>
/// Guidance description.
/// </summary>
GuidanceDesc,
/// <summary>
/// The max text type.
/// </summary>
MaxTextType,
}
/// <summary>
/// The time Zone.
/// </summary>
public enum TimeZone
{
/// <summary>
/// The region0.
/// </summary>
Region0,
/// <summary>
/// The region1.
/// </summary>
Region1,
/// <summary>
/// The region2.
/// </summary>
Region2,
/// <summary>
/// The region3.
/// </summary>
Region3,
/// <summary>
/// The region4.
/// </summary>
Region4,
/// <summary>
/// The region5.
/// </summary>
Region5,
/// <summary>
/// The region6.
/// </summary>
Region6,
/// <summary>
/// The region7.
/// </summary>
Region7,
/// <summary>
/// The region8.
/// </summary>
Region8,
/// <summary>
/// The newfoundland.
/// </summary>
Newfoundland = Region0,
/// <summary>
/// The atlantic.
/// </summary>
Atlantic,
/// <summary>
/// The eastern.
/// </summary>
Eastern,
/// <summary>
/// The central.
/// </summary>
Central,
/// <summary>
/// The mountain.
/// </summary>
Mountain,
/// <summary>
/// The pacific.
/// </summary>
Pacific,
/// <summary>
/// The alaska.
/// </summary>
Alaska,
/// <summary>
/// The hawaii.
/// </summary>
Hawaii,
/// <summary>
/// The seoul.
/// </summary>
Seoul,
/// <summary>
/// The max.
/// </summary>
Max,
}
/// <summary>
/// The type of AutoClock.
/// </summary>
public enum TypeOfAutoClock
{
/// <summary>
/// The broadcast stream.
/// </summary>
BroadcastStream,
/// <summary>
/// The internet.
/// </summary>
Internet,
/// <summary>
/// The max.
/// </summary>
Max,
}
/// <summary>
/// Video Encode Type.
/// </summary>
public enum VideoEncodeType
{
/// <summary>
/// Unknown.
/// </summary>
Unknown = -1,
/// <summary>
/// MPEG-II.
/// </summary>
MPEG2,
/// <summary>
/// H264.
/// </summary>
H264,
/// <summary>
/// JPEG.
/// </summary>
JPEG,
/// <summary>
/// AVS.
/// </summary>
AVS,
/// <summary>
/// H265.
/// </summary>
H265,
}
/// <summary>
/// The video wall format.
/// </summary>
public enum VideoWallFormat
{
/// <summary>
/// The full.
/// </summary>
Full,
/// <summary>
/// The natural.
/// </summary>
Natural,
}
/// <summary>
/// The widescreen signalling data.
/// </summary>
public enum WSSData
{
/// <summary>
/// Full 4:3 mode.
/// </summary>
Full4x3 = 0x08,
/// <summary>
/// 14:9 full mode.
/// </summary>
Full14x9 = 0x0E,
/// <summary>
/// 14:9 center mode.
/// </summary>
Center14x9 = 0x01,
/// <summary>
/// 14:9 top mode.
/// </summary>
Top14x9 = 0x02,
/// <summary>
/// 16:9 full mode.
/// </summary>
Full16x9 = 0x07,
/// <summary>
/// 16:9 center mode.
/// </summary>
Center16x9 = 0x0B,
/// <summary>
/// 16:9 top mode.
/// </summary>
Top16x9 = 0x04,
/// <summary>
/// 20:9 center mode.
/// </summary>
Center20x9 = 0x0D,
/// <summary>
/// Reserved.
/// </summary>
None = 0x00,
}
/// <summary>
/// The Z order type.
/// </summary>
public enum ZOrder
{
/// <summary>
/// Video on Graphic.
/// </summary>
TopVideo,
/// <summary>
/// Graphic on Video.
/// </summary>
BottomGraphic,
/// <summary>
/// Graphic under Video.
/// </summary>
BottomVideo,
/// <summary>
/// Graphic on Video.
/// </summary>
TopGraphic,
/// <summary>
/// Between Video and Gaphic.
/// </summary>
SMB,
/// <summary>
/// Between Video and Gaphic.
/// </summary>
SBM,
/// <summary>
/// Between Video and Gaphic.
/// </summary>
MSB,
/// <summary>
/// Between Video and Gaphic.
/// </summary>
MBS,
/// <summary>
/// Between Video and Gaphic.
/// </summary>
BSM,
/// <summary>
/// Between Video and Gaphic.
/// </summary>
BMS,
}
}
