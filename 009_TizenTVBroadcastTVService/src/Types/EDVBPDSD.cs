/*
 * Holds private data specifier values in a uint enum, which lets entries such as 0xFCFCFCFC and
 * 0xffffffff go past the int range; DVB_PDSD_INIT is 0, DVB_PDSD_ALLOW_ALL is 0x00FFFFFF and
 * DVB_PDSD_INVALID has all bits set.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDVBPDSD : uint
    {
        DVB_PDSD_INIT = 0x0,
        DVB_PDSD_UK_DTT = 0x0000233A,
        /// <summary>
        /// Packs four bytes into one uint with the first byte highest: 0x46 &lt;&lt; 24 | 0x53
        /// &lt;&lt; 16 | 0x41 &lt;&lt; 8 | 0x54 gives 0x46534154.
        /// </summary>
        DVB_PDSD_UK_FSAT = 0x46 << 24 | 0x53 << 16 | 0x41 << 8 | 0x54,
        DVB_PDSD_EACEM = 0x28,
        DVB_PDSD_NORDIG = 0x29,
        DVB_PDSD_FRANCE_TELECOM = 0xFCFCFCFC,
        DVB_PDSD_TELE_DENMARK = 0x31,
        DVB_PDSD_NEWZEALAND = 0x37,
        DVB_PDSD_CABO_PORTU = 0x08,
        DVB_PDSD_SWEDISH = 0x14,	/* SES (Sweden,Finland,Sweden) */
        /// <summary>
        /// Uses the same four-byte packing, giving 0x54454C45.
        /// </summary>
        DVB_PDSD_TELENET = 0x54 << 24 | 0x45 << 16 | 0x4C << 8 | 0x45,  /* TELE (Belgium) */
        DVB_PDSD_ASTRA = 0x01,
        DVB_PDSD_CANAL_PLUS = 0x36,
        DVB_PDSD_CYFRA_PLUS = 0x000000A5,
        /// <summary>
        /// Shares the value 0x00006001 with DVB_PDSD_AIRTEL, so the two members compare equal and
        /// cannot be told apart once stored.
        /// </summary>
        DVB_PDSD_DSMART = 0x00006001,
        DVB_PDSD_NUMERICABLE = 0x22,
        DVB_PDSD_KDG = 0x4A4F4A4F,
        DVB_PDSD_FRANSAT = 0x0000055F,
        DVB_PDSD_SKYD = 0x000000BE,
        DVB_PDSD_NNK = 0x000000B0,
        DVB_PDSD_NC_PLUS = 0x0000003f,		// Poland cable
        /// <summary>
        /// Packs only three bytes, so the value is 0x564F4F with the top byte zero.
        /// </summary>
        DVB_PDSD_VOO = 0x56 << 16 | 0x4F << 8 | 0x4F,	// Belgium VOO : 0x564f4f
        DVB_PDSD_DIGITAL_PLUS = 0x001fffff,		/* Telewire/MBCo/UPC */
        DVB_PDSD_DIGITURK = 0x002fffff,		/* Digiturk */
        DVB_PDSD_OTAU = 0x003fffff,		/* OTau */
        DVB_PDSD_POLSAT = 0x004fffff,		/* Polsat */
        DVB_PDSD_TELEKARTA = 0x005fffff,		/* TelePART Cable Operator (Telekarta) */
        DVB_PDSD_TRICOLOR = 0x006fffff,		/* TriColor */
        DVB_PDSD_DIGI = 0x007fffff,		/* DIGI - Romania*/
        DVB_PDSD_CI_PLUS = 0x00000040,		/* CI+- Operator */
        DVB_PDSD_SINGAPORE = 0x00000019,		/* Singtel */
        DVB_PDSD_THAILAND = 0x000022FC,
        DVB_PDSD_AIRTEL = 0x00006001,		/* Airtel */
        DVB_PDSD_RCS = 0x000001A0,		/* RCS(fransat) */
        DVB_PDSD_GHANA = 0x00002221,		/* GHA (Ghana) */
        DVB_PDSD_MAL = 0x000021CA,		/* MAL (Malaysia) */
        DVB_PDSD_INDONESIA = 0x00002168,		/* INA (Indonesia) */
        DVB_PDSD_ALLOW_ALL = 0x00FFFFFF,		/* (Support All Operator) */
        DVB_PDSD_INVALID = 0xffffffff
    }
}
