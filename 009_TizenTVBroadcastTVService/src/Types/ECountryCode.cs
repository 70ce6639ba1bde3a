namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ECountryCode
    {
        COUNTRY_CODE_UNDEFINED = 0xFFFFFF,   // undefined
        COUNTRY_CODE_UK = ('G'<<16) | ('B'<<8) | 'R',        // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_GERMANY = ('D'<<16) | ('E'<<8) | 'U',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SPAIN = ('E'<<16) | ('S'<<8) | 'P',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_ITALY = ('I'<<16) | ('T'<<8) | 'A',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SWEDEN = ('S'<<16) | ('W'<<8) | 'E',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_FRANCE = ('F'<<16) | ('R'<<8) | 'A',   // ISO 3166 alpha-3	 3 bytes

        COUNTRY_CODE_BULGARIA = ('B'<<16) | ('G'<<8) | 'R',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_CROATIA = ('H'<<16) | ('R'<<8) | 'V',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_CZECH = ('C'<<16) | ('Z'<<8) | 'E',  // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_NETHERLANDS = ('N'<<16) | ('L'<<8) | 'D',  // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_GREECE = ('G'<<16) | ('R'<<8) | 'C',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_HUNGARY = ('H'<<16) | ('U'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_POLAND = ('P'<<16) | ('O'<<8) | 'L',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_PORTUGAL = ('P'<<16) | ('R'<<8) | 'T',   // ISO 3166 alpha-3	 3 bytes

        COUNTRY_CODE_ROMANIA = ('R'<<16) | ('O'<<8) | 'U',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_RUSSIA = ('R'<<16) | ('U'<<8) | 'S',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SWITZERLAND = ('C'<<16) | ('H'<<8) | 'E',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_TURKEY = ('T'<<16) | ('U'<<8) | 'R',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_AUSTRALIA = ('A'<<16) | ('U'<<8) | 'S',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_AUSTRIA = ('A'<<16) | ('U'<<8) | 'T',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_BELGIUM = ('B'<<16) | ('E'<<8) | 'L',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_DENMARK = ('D'<<16) | ('N'<<8) | 'K',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_FINLAND = ('F'<<16) | ('I'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_NORWAY = ('N'<<16) | ('O'<<8) | 'R',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_CHINA = ('C'<<16) | ('H'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_HONGKONG = ('H'<<16) | ('K'<<8) | 'G',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_IRELAND = ('I'<<16) | ('R'<<8) | 'L',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SERBIA = ('S'<<16) | ('R'<<8) | 'B',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SAN_MARINO = ('S'<<16) | ('M'<<8) | 'R',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_MONACO = ('M'<<16) | ('C'<<8) | 'O',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_BRAZIL = ('B'<<16) | ('R'<<8) | 'A',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_NEWZEALAND = ('N'<<16) | ('Z'<<8) | 'L',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SINGAPORE = ('S'<<16) | ('G'<<8) | 'P',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_TAIWAN = ('T'<<16) | ('W'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SLOVAKIA = ('S'<<16) | ('V'<<8) | 'K',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SOUTH_AFRICA = ('Z'<<16) | ('A'<<8) | 'F',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_ESTONIA = ('E'<<16) | ('S'<<8) | 'T',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_VIETNAM = ('V'<<16) | ('N'<<8) | 'M',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_IRAN = ('I'<<16) | ('R'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes

        COUNTRY_CODE_COLOMBIA = ('C'<<16) | ('O'<<8) | 'L',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_TUNIS = ('T'<<16) | ('U'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_CHILE = ('C'<<16) | ('H'<<8) | 'L',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_PERU = ('P'<<16) | ('E'<<8) | 'R',   // ISO 3166 alpha-3	 3 bytes
	
        COUNTRY_CODE_LUXEMBOURG = ('L'<<16) | ('U'<<8) | 'X',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_SLOVENIA = ('S'<<16) | ('V'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes

        COUNTRY_CODE_JAPAN = ('J'<<16) | ('P'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_INDONESIA = ('I'<<16) | ('D'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_ARGENTINA = ('A'<<16) | ('R'<<8) | 'G',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_EQUADOR = ('E'<<16) | ('Q'<<8) | 'U',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_PANAMA = ('P'<<16) | ('A'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_BOLIVIA = ('B'<<16) | ('O'<<8) | 'L',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_URUGUAY = ('U'<<16) | ('R'<<8) | 'U',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_PARAGUAY = ('P'<<16) | ('A'<<8) | 'R',   // ISO 3166 alpha-3	 3 bytes

        COUNTRY_CODE_KOR = ('K'<<16) | ('O'<<8) | 'R',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_USA = ('U'<<16) | ('S'<<8) | 'A',   // ISO 3166 alpha-3	 3 bytes
        COUNTRY_CODE_LITHUANIAN = ('L'<<16) | ('T'<<8) | 'U',   // ISO 3166 alpha-3	 3 bytes

        COUNTRY_CODE_SELA_ISDB = ('E'<<16) | ('Q'<<8) | 'U',   // ISO 3166 alpha-3	 3 bytes EQU	: Ecuador
        COUNTRY_CODE_SELA_DVB  = ('P'<<16) | ('A'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes PAN	: Panama

        //for ATSC
        COUNTRY_CODE_GHANA = ('G'<<16) | ('H'<<8) | 'A',   // ISO 3166 alpha-3	 3 bytes   GHA : Ghana
        COUNTRY_CODE_KENYA = ('K'<<16) | ('E'<<8) | 'N',   // ISO 3166 alpha-3	 3 bytes   KEN : Kenya

        //for ISDB-TB
        COUNTRY_CODE_THAILAND = ('T'<<16) | ('H'<<8) | 'A',   // ISO 3166 alpha-3	 3 bytes   THA : Thailand

        //for ISDB_HD_PLUS
        COUNTRY_CODE_COSTARICA = ('c'<<16) | ('r'<<8) | 'i',   // 3 bytes   cri : Costa Rica

        //for Others
        COUNTRY_CODE_OTHER = ('O'<<16) | ('T'<<8) | 'H',   // ISO 3166 alpha-3	 3 bytes  OTH : Other regions in case of not being supported

        COUNTRY_CODE_INDIA = ('I'<<16) | ('N'<<8) | 'D',
        COUNTRY_CODE_UKRAINE = ('u'<<16) | ('k'<<8) | 'r',
        COUNTRY_CODE_KAZAKHSTAN = ('k'<<16) | ('a'<<8) | 'z',
        COUNTRY_CODE_MAL = ('M'<<16) | ('Y'<<8) | 'S',
        COUNTRY_CODE_PHL = ('P'<<16) | ('H'<<8) | 'L',

        // for ATSC, SELA
        COUNTRY_CODE_NIGERIA = ('N'<<16) | ('G'<<8) | 'A',
        COUNTRY_CODE_CUB = ('C'<<16) | ('U'<<8) | 'B',
        COUNTRY_CODE_SELA_ATSC = ('U'<<16) | ('S'<<8) | 'A',   // USA

        COUNTRY_CODE_ANY = 0xFFFF00,   // all country code
    }
}
