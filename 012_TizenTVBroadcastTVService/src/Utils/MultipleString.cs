/*
 * Maps an audio language code read from a broadcast stream to a LanguageCode value. MultipleSound
 * first normalizes the 32-bit input with lowerLangCode, which reads the low three bytes as three
 * characters and lower-cases any letters among them. It then walks MTSSIGroup row by row until one
 * of a row's alias columns equals the normalized code. That row's first column is cast to
 * LanguageCode and returned, so many spellings and small numeric aliases collapse onto one result.
 * A code found in no row yields LanguageCode.Unknown. All data is static and nothing in the class
 * writes to it after initialization, so calls need no setup and no particular order.
 */
using System;

using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.Utils
{
    /// <summary>
    /// Has no instance members; everything is static and reached through
    /// MultipleString.MultipleSound.
    /// </summary>
    public class  MultipleString
    {
        /// <summary>
        /// 3-Character language code: (ISO 639-2 language codes are stored lower-case.)
        /// An ISO 639-1/2 language code is a 2 or 3-letter abbreviation for the language, as defined by the ISO 639 standards.
        /// </summary>
        public enum ISO639LanguageCode
        {           ENG = 6647399,   ENM = 6647405,    ANG = 6385255,    EN0 = 6647296,
                    /// <summary>
                    /// Every member of this enum holds a packed 32-bit value that lowerLangCode and
                    /// MultipleSound read as three bytes, in bits 16–23, 8–15 and 0–7. The same
                    /// numbers appear in MTSSIGroup, both as row keys and as aliases, so changing a
                    /// value here changes what MultipleSound matches and what it returns.
                    /// </summary>
                    SPA = 7565409,   ESL = 6648684,    ES0 = 6648576,
                    FRE = 6713957,   FRA = 6713953,    FRM = 6713965,    FRO = 6713967,    FR0 = 6713856,
                    KOR = 7040882,   KO0 = 7040768,
                    JPN = 6975598,   JA0 = 6971648,
                    CHI = 6514793,   ZHO = 8022127,    ZH0 = 8022016,    CHS = 6514803,    CON = 6516590,
                    GER = 6776178,   DEU = 6579573,    GMH = 6778216,    GOH = 6778728,    GEM = 6776173,    DE0 = 6579456,
                    ITA = 6911073,   IT0 = 6910976,
                    POR = 7368562,   PT0 = 7369728,    BRA = 6451809,
                    RUS = 7501171,   RU0 = 7501056,
                    DUT = 6583668,   NLA = 7236705,    NLD = 7236708,    NL0 = 7236608,
                    SWE = 7567205,   SVE = 7566949,    SV0 = 7566848,
                    BUL = 6452588,   BG0 = 6448896,
                    SCR = 7562098,   HRV = 6845046,    HR0 = 6844928,
                    CZE = 6519397,   CES = 6514035,    CS0 = 6517504,
                    GRE = 6779493,   ELL = 6646892,    GRC = 6779491,    EL0 = 6646784,
                    HUN = 6845806,   HU0 = 6845696,
                    POL = 7368556,   PL0 = 7367680,
                    RUM = 7501165,   RON = 7499630,    RO0 = 7499520,
                    TUR = 7632242,   OTA = 7304289,    TR0 = 7631360,
                    DAN = 6578542,   DA0 = 6578432,
                    FIN = 6711662,   FI0 = 6711552,
                    NOR = 7237490,   NNO = 7237231,    NOB = 7237474,    NO0 = 7237376,
                    SRP = 7565936,   SCC = 7562083,    SR0 = 7565824,
                    CYM = 6519149,   WEL = 7824748,    CY0 = 6519040,
                    GDH = 6775912,   GLA = 6777953,    GAE = 6775141,   GD0 = 6775808,
                    IRI = 6910569,   GAI = 6775145,    MGA = 7169889,    SGA = 7563105,
                    GLE = 6777957,   GA0 = 6775040,
                    SLK = 7564395,   SLO = 7564399,
                    MAO = 7168367,   MRI = 7172713,    MI0 = 7170304,
                    CMN = 6516078,   YUE = 7959909,
                    HIN = 6842734,   HI0 = 6842624,
                    QAA = 7430497,   QAB = 7430498,    QAC = 7430499,
                    VO =  7745135,   ORY = 7303801,    ORG = 7303783,
                    AD =  6382624,   AD0 = 6382592,
                    CAT = 6513012,   VAL = 7758188,
                    GLG = 6777959,   GL0 = 6777856,
                    EUS = 6649203,   EU0 = 6649088,
                    TAM = 7627117,   EST = 6648692,
                    ARA = 6386273,
                    PER = 7366002,   PEO = 7365999,    FAS = 6709619,
                    THA = 7628897,
                    HEB = 6841698,
                    IND = 6909540,
                    VIE = 7760229,
                    URD = 7696996,
                    AFR = 6383218,
                    ZUL = 8025452,
                    XHO = 7891055,
                    YOR = 7958386,
                    IGB = 6907746,   IBO = 6644335,
                    HAU = 6840693,
                    SWA = 7567201,
                    AMH = 6385000,
                    IRA = 6910561,
                    FIL = 6711660,
                    UND = 7695972,
                    LIT = 7104884,
                    LAV = 7102838,
                    SLV = 7564406,
                    ALB = 6384738,   SQI = 7565673,
                    UKR = 7695218,
                    KAZ = 7037306,
                    MKD = 7170916,   MAC = 7168355,
                    MAY = 7168377,   MSA =  7172961,
                    AKA = 6384481, AK0 = 6384384,
                    TWI = 7632745, TW0 = 7632640,
                    EWE = 6649701, EE0 = 6644992,
                    GAA = 6775137,
                    NZI = 7240297,
                    NBL = 7234156,
                    NSO = 7238511,
                    SOT = 7565172, ST0 = 7566336,
                    SSW = 7566199,
                    TSO = 7631727, TS0 = 7631616,
                    TSN = 7631726, TN0 = 7630336,
                    VEN = 7759214,
                    MUL = 7173484,
                    UZB = 7699042, UZ0 = 7698944,
                    AZE = 6388325, AZ0 = 6388224,
                    MON = 7171950, MN0 = 7171584,
                    BOS = 6451059, BS0 = 6451968,
                    BEN = 6448494, BN0 = 6450688,
                    TEL = 7628140, TE0 = 7628032,
                    MAR = 7168370, MR0 = 7172608,
                    KOK = 7040875,
                    GUJ = 6780266, GU0 = 6780160,
                    KAN = 7037294, KN0 = 7040512,
                    MAL = 7168364, ML0 = 7171072,
                    ORI = 7303785, OR0 = 7303680,
                    PAN = 7364974, PA0 = 7364864,
                    ASM = 6386541, AS0 = 6386432,
                    DAG = 6578535,
                    XSM = 7893869,
                    /// <summary>
                    /// Like GOS and UND, this member is its own only alias in MTSSIGroup, so a
                    /// matching code maps back to this value.
                    /// </summary>
                    N888 = 3684408, /*  888 */
                    GOS = 6778739,
        };
        /// <summary>
        /// Splits langCode into three characters taken from bits 16–23, 8–15 and 0–7, lower-cases
        /// each one that is a letter, and packs them back into the same positions. Bits 24–31 are
        /// never copied into the result, so they are lost whenever the full path runs. Example:
        /// 0x00414243 splits into 'A', 'B', 'C' and returns 0x00616263; 0x00410030 keeps its zero
        /// middle byte and its non-letter low byte and returns 0x00610030.
        /// </summary>
        static private uint lowerLangCode(uint langCode)
        {
            char[] b = new char[] { ' ', ' ', ' ' };

            b[0] = (char)((langCode & 0x00FF0000) >> 16);
            b[1] = (char)((langCode & 0x0000FF00) >> 8);
            b[2] = (char)(langCode & 0x000000FF);

            // When both upper character bytes are zero, the value is treated as a plain number
            // rather than as letters and is returned untouched, top byte included. For example, 18
            // comes back as 18, which lets MultipleSound match the small integers placed in
            // MTSSIGroup alias columns.
            if (b[0] == 0 && b[1] == 0)
                return langCode;

            uint res = 0;

            // shift steps 16, 8, 0 in step with i, so each character goes back into the byte it
            // came from.
            for (int i = 0, shift = 16; i < 3; i++, shift -= 8)
            {

                // Only letters are folded; digits, zero bytes and other characters keep their
                // value, so a zero byte stays zero. Char.ToLower here follows the current
                // culture's casing rules.
                if ((Char.IsLetter(b[i])))
                {
                    b[i] = Char.ToLower(b[i]);
                }
                // res starts at 0 and each byte is OR-ed into its own position, so no byte can
                // disturb another.
                res |= (uint)b[i] << shift;
            }
            return res;
        }
        /// <summary>
        /// Lookup table with nine columns per row. Column 0 is the value MultipleSound returns, and
        /// it is never compared, so a row's key matches only if it is also listed among the aliases
        /// in columns 1 to 8. Each alias list ends at the first -1. Aliases can be packed enum
        /// values or small integers, such as 18 in the first row. The all -1 row ends the table and
        /// must stay last: MultipleSound stops only on it, and without it the scan would read past
        /// the array and throw IndexOutOfRangeException. Rows are scanned top to bottom, so if a
        /// code appeared in two rows, the earlier row would win.
        /// </summary>
        static int[,] MTSSIGroup = new[, ]
        {
            {(int)ISO639LanguageCode.ENG, 18, (int)ISO639LanguageCode.ENG, (int)ISO639LanguageCode.ENM, (int)ISO639LanguageCode.ANG, (int)ISO639LanguageCode.EN0, -1, -1, -1 },
            {(int)ISO639LanguageCode.SPA, 3, 25, (int)ISO639LanguageCode.SPA, (int)ISO639LanguageCode.ESL, (int)ISO639LanguageCode.ES0, -1, -1, -1 },
            {(int)ISO639LanguageCode.FRE, 12, 4, (int)ISO639LanguageCode.FRE, (int)ISO639LanguageCode.FRA, (int)ISO639LanguageCode.FRM, (int)ISO639LanguageCode.FRO, (int)ISO639LanguageCode.FR0, -1 },
            {(int)ISO639LanguageCode.KOR, 1, (int)ISO639LanguageCode.KOR, (int)ISO639LanguageCode.KO0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.JPN, 31, (int)ISO639LanguageCode.JPN, (int)ISO639LanguageCode.JA0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.CHI, 28, 29, 30, (int)ISO639LanguageCode.CHI, (int)ISO639LanguageCode.CON, (int)ISO639LanguageCode.ZHO, (int)ISO639LanguageCode.ZH0, -1 },
            {(int)ISO639LanguageCode.GER, 13, (int)ISO639LanguageCode.GER, (int)ISO639LanguageCode.DEU, (int)ISO639LanguageCode.GMH, (int)ISO639LanguageCode.GOH, (int)ISO639LanguageCode.GEM, (int)ISO639LanguageCode.DE0, -1 },
            {(int)ISO639LanguageCode.ITA, 16, (int)ISO639LanguageCode.ITA, (int)ISO639LanguageCode.IT0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.RUS, 22, (int)ISO639LanguageCode.RUS, (int)ISO639LanguageCode.RU0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.DUT, 10, (int)ISO639LanguageCode.DUT, (int)ISO639LanguageCode.NLA, (int)ISO639LanguageCode.NLD, (int)ISO639LanguageCode.NL0, -1, -1, -1 },
            {(int)ISO639LanguageCode.POR, 5, 20, (int)ISO639LanguageCode.POR, (int)ISO639LanguageCode.PT0, (int)ISO639LanguageCode.BRA, -1, -1, -1 },
            {(int)ISO639LanguageCode.SWE, 26, (int)ISO639LanguageCode.SWE, (int)ISO639LanguageCode.SVE, (int)ISO639LanguageCode.SV0, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.BUL, 6, (int)ISO639LanguageCode.BUL, (int)ISO639LanguageCode.BG0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.HRV, 7, (int)ISO639LanguageCode.SCR, (int)ISO639LanguageCode.HRV, (int)ISO639LanguageCode.HR0, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.CZE, 8, (int)ISO639LanguageCode.CZE, (int)ISO639LanguageCode.CES, (int)ISO639LanguageCode.CS0, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.GRE, 14, (int)ISO639LanguageCode.GRE, (int)ISO639LanguageCode.ELL, (int)ISO639LanguageCode.GRC, (int)ISO639LanguageCode.EL0, -1, -1, -1 },
            {(int)ISO639LanguageCode.HUN, 15, (int)ISO639LanguageCode.HUN, (int)ISO639LanguageCode.HU0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.POL, 19, (int)ISO639LanguageCode.POL, (int)ISO639LanguageCode.PL0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.RUM, 21, (int)ISO639LanguageCode.RUM, (int)ISO639LanguageCode.RON, (int)ISO639LanguageCode.RO0, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.TUR, 27, (int)ISO639LanguageCode.TUR, (int)ISO639LanguageCode.OTA, (int)ISO639LanguageCode.TR0, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.DAN, 9, (int)ISO639LanguageCode.DAN, (int)ISO639LanguageCode.DA0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.FIN, 11, (int)ISO639LanguageCode.FIN, (int)ISO639LanguageCode.FI0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.NOR, 17, (int)ISO639LanguageCode.NOR, (int)ISO639LanguageCode.NNO, (int)ISO639LanguageCode.NOB, (int)ISO639LanguageCode.NO0, -1, -1, -1 },
            {(int)ISO639LanguageCode.SRP, 23, (int)ISO639LanguageCode.SRP, (int)ISO639LanguageCode.SCC, (int)ISO639LanguageCode.SR0, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.CYM, (int)ISO639LanguageCode.CYM, (int)ISO639LanguageCode.WEL, (int)ISO639LanguageCode.CY0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.GDH, (int)ISO639LanguageCode.GDH, (int)ISO639LanguageCode.GLA, (int)ISO639LanguageCode.GAE, (int)ISO639LanguageCode.GD0, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.IRI, (int)ISO639LanguageCode.IRI, (int)ISO639LanguageCode.GAI, (int)ISO639LanguageCode.MGA, (int)ISO639LanguageCode.SGA, (int)ISO639LanguageCode.GLE, (int)ISO639LanguageCode.GA0, -1, -1 },
            {(int)ISO639LanguageCode.SLK, 24, (int)ISO639LanguageCode.SLK, (int)ISO639LanguageCode.SLO, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.MAO, 32, (int)ISO639LanguageCode.MAO, (int)ISO639LanguageCode.MRI, (int)ISO639LanguageCode.MI0, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.CMN, 33, (int)ISO639LanguageCode.CMN, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.YUE, 34, (int)ISO639LanguageCode.YUE, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.HIN, 35, (int)ISO639LanguageCode.HIN, (int)ISO639LanguageCode.HI0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.QAA, 41, (int)ISO639LanguageCode.QAA, (int)ISO639LanguageCode.VO, (int)ISO639LanguageCode.ORY, (int)ISO639LanguageCode.ORG, -1, -1, -1 },
            {(int)ISO639LanguageCode.QAB, 100, (int)ISO639LanguageCode.QAB, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.QAC, 101, (int)ISO639LanguageCode.QAC, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.AD, 42, (int)ISO639LanguageCode.AD, (int)ISO639LanguageCode.AD0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.CAT, 43, (int)ISO639LanguageCode.CAT, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.VAL, 44, (int)ISO639LanguageCode.VAL, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.CHS, (int)ISO639LanguageCode.CHS, -1, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.GLG, (int)ISO639LanguageCode.GLG, (int)ISO639LanguageCode.GL0, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.EUS, (int)ISO639LanguageCode.EUS, (int)ISO639LanguageCode.EU0, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.TAM, 58, (int)ISO639LanguageCode.TAM, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.EST, 36, (int)ISO639LanguageCode.EST, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.ARA, 39, (int)ISO639LanguageCode.ARA, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.PER, 40, (int)ISO639LanguageCode.PER, (int)ISO639LanguageCode.FAS, (int)ISO639LanguageCode.PEO, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.THA, 45, (int)ISO639LanguageCode.THA, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.HEB, 46, (int)ISO639LanguageCode.HEB, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.IND, 47, (int)ISO639LanguageCode.IND, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.VIE, 48, (int)ISO639LanguageCode.VIE, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.URD, 49, (int)ISO639LanguageCode.URD, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.AFR, 50, (int)ISO639LanguageCode.AFR, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.ZUL, 51, (int)ISO639LanguageCode.ZUL, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.XHO, 52, (int)ISO639LanguageCode.XHO, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.YOR, 53, (int)ISO639LanguageCode.YOR, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.IGB, 54, (int)ISO639LanguageCode.IGB, (int)ISO639LanguageCode.IBO, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.HAU, 55, (int)ISO639LanguageCode.HAU, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.SWA, 56, (int)ISO639LanguageCode.SWA, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.AMH, 57, (int)ISO639LanguageCode.AMH, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.IRA, 59, (int)ISO639LanguageCode.IRA, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.FIL, 60, (int)ISO639LanguageCode.FIL, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.LIT, 61, (int)ISO639LanguageCode.LIT, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.LAV, 62, (int)ISO639LanguageCode.LAV, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.SLV, 63, (int)ISO639LanguageCode.SLV, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.ALB, 64, (int)ISO639LanguageCode.ALB, (int)ISO639LanguageCode.SQI, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.UKR, 65, (int)ISO639LanguageCode.UKR, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.KAZ, 66, (int)ISO639LanguageCode.KAZ, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.MKD, 67, (int)ISO639LanguageCode.MKD, (int)ISO639LanguageCode.MAC, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.MAY, 68, (int)ISO639LanguageCode.MAY, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.MSA, 102, (int)ISO639LanguageCode.MSA, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.AKA, 72, (int)ISO639LanguageCode.AKA, (int)ISO639LanguageCode.AK0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.TWI, 73, (int)ISO639LanguageCode.TWI, (int)ISO639LanguageCode.TW0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.EWE, 74, (int)ISO639LanguageCode.EWE, (int)ISO639LanguageCode.EE0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.GAA, 75, (int)ISO639LanguageCode.GAA, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.NZI, 76, (int)ISO639LanguageCode.NZI, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.NBL, 77, (int)ISO639LanguageCode.NBL, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.NSO, 78, (int)ISO639LanguageCode.NSO, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.SOT, 95, (int)ISO639LanguageCode.SOT, (int)ISO639LanguageCode.ST0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.SSW, 79, (int)ISO639LanguageCode.SSW, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.TSO, 80, (int)ISO639LanguageCode.TSO, (int)ISO639LanguageCode.TS0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.TSN, 81, (int)ISO639LanguageCode.TSN, (int)ISO639LanguageCode.TN0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.VEN, 82, (int)ISO639LanguageCode.VEN, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.MUL, (int)ISO639LanguageCode.MUL, -1, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.UZB, 83, (int)ISO639LanguageCode.UZB, (int)ISO639LanguageCode.UZ0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.AZE, 84, (int)ISO639LanguageCode.AZE, (int)ISO639LanguageCode.AZ0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.MON, 85, (int)ISO639LanguageCode.MON, (int)ISO639LanguageCode.MN0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.BOS, 86, (int)ISO639LanguageCode.BOS, (int)ISO639LanguageCode.BS0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.BEN, 87, (int)ISO639LanguageCode.BEN, (int)ISO639LanguageCode.BN0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.TEL, 88, (int)ISO639LanguageCode.TEL, (int)ISO639LanguageCode.TE0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.MAR, 89, (int)ISO639LanguageCode.MAR, (int)ISO639LanguageCode.MR0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.KOK, 90, (int)ISO639LanguageCode.KOK, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.GUJ, 91, (int)ISO639LanguageCode.GUJ, (int)ISO639LanguageCode.GU0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.KAN, 92, (int)ISO639LanguageCode.KAN, (int)ISO639LanguageCode.KN0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.MAL, 93, (int)ISO639LanguageCode.MAL, (int)ISO639LanguageCode.ML0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.ORI, 94, (int)ISO639LanguageCode.ORI, (int)ISO639LanguageCode.OR0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.PAN, 96, (int)ISO639LanguageCode.PAN, (int)ISO639LanguageCode.PA0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.ASM, 97, (int)ISO639LanguageCode.ASM, (int)ISO639LanguageCode.AS0, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.DAG, 98, (int)ISO639LanguageCode.DAG, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.XSM, 99, (int)ISO639LanguageCode.XSM, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.UND, (int)ISO639LanguageCode.UND, -1, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.N888, (int)ISO639LanguageCode.N888, -1, -1, -1, -1, -1, -1, -1 },
            {(int)ISO639LanguageCode.GOS, (int)ISO639LanguageCode.GOS, -1, -1, -1, -1, -1, -1, -1 },
            {-1, -1, -1, -1, -1, -1, -1, -1, -1 }
        };

        /// <summary>
        /// Returns the LanguageCode for a broadcast audio language code. It normalizes the input
        /// once and returns the first row in MTSSIGroup that lists the result as an alias. The row
        /// key is cast directly, so the returned value is numerically that row's ISO639LanguageCode
        /// member. Trace: 18 passes through lowerLangCode unchanged, matches column 1 of the first
        /// row and returns that row's column 0. Input 0 matches no cell, because the table holds
        /// only positive values and -1, so it yields LanguageCode.Unknown.
        /// </summary>
        public static ELanguageCode MultipleSound(uint iso639LanguageCode)
        {
            // k starts at -1 because the while condition pre-increments it before the first read,
            // so the first row examined is row 0.
            int k = -1;
            int j;
            // Normalized once, outside the loops, so every comparison uses the same lowered form
            // of the input.
            uint code = lowerLangCode(iso639LanguageCode);
            // Stops on the sentinel row, whose column 0 is -1; no real row key is -1.
            while (MTSSIGroup[++k, 0] != -1)
            {
                // Column 0 is the row's result, so the alias scan covers columns 1 to 8 only.
                for (j = 1; j < 9; j++)
                {
                    // The first -1 ends this row's aliases, and the remaining cells are not read;
                    // a full row with no -1 simply runs to column 8.
                    if (MTSSIGroup[k, j] == -1)
                        break;

                    // code is uint and the cell is int, so both are compared as long. A -1 cell
                    // can never match, and neither can a code above int.MaxValue. For example,
                    // 0xFF000012 keeps its top byte through lowerLangCode, because its middle
                    // bytes are zero, and ends as Unknown.
                    if (code == MTSSIGroup[k, j])
                        return (ELanguageCode)MTSSIGroup[k, 0];
                }
            }
            // Reached only after every row up to the sentinel has been scanned without a match.
            return ELanguageCode.LANGUAGE_CODE_UNKNOWN;
        }
    }
}
