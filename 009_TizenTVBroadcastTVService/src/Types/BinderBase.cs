// The device's broadcast settings the utilities ask for; no function-code table exists, so it answers a device without a country set.
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// No member reads its TVSHandle, so the answers never differ between handles; each query
    /// returns a fixed value or one derived from another member.
    /// </summary>
    public class BinderBase : IBinder
    {
        /// <summary>
        /// Built once by the static initializer and returned by Instance, so every caller shares
        /// this one object.
        /// </summary>
        private static readonly BinderBase _instance = new BinderBase();

        public static IBinder Instance() { return _instance; }

        /// <summary>
        /// PrivateDataSpecification always returns default(EDVBPDSD), so this is true only when
        /// pdsd is that enum's zero value.
        /// </summary>
        public bool CheckPDSD(TVSHandle tvsHandle, EDVBPDSD pdsd) { return PrivateDataSpecification(tvsHandle) == pdsd; }
        /// <summary>
        /// Casts the undefined country code from CountryCode, so the result is that member's
        /// numeric value.
        /// </summary>
        public int Country(TVSHandle tvsHandle) { return (int)CountryCode(tvsHandle); }
        public ECountryCode CountryCode(TVSHandle tvsHandle) { return ECountryCode.COUNTRY_CODE_UNDEFINED; }
        public ELanguageCode DefaultPreferrredLanguage(TVSHandle tvsHandle) { return ELanguageCode.LANGUAGE_CODE_UNDEFINED; }
        public int DVBSpecCode(TVSHandle tvsHandle) { return 0; }
        public uint PreferredLanguage(TVSHandle tvsHandle) { return (uint)DefaultPreferrredLanguage(tvsHandle); }
        public EDVBPDSD PrivateDataSpecification(TVSHandle tvsHandle) { return default(EDVBPDSD); }
        public int DefaultCharacterTableIndex(TVSHandle tvsHandle) { return 0; }
        public EUnicodeConvType UnicodeConversionType(TVSHandle tvsHandle) { return EUnicodeConvType.UNICODE_BRZ; }
        /// <summary>
        /// Leaves the caller's list as it was, with no bytes added.
        /// </summary>
        public void CharacterSetEncoding(TVSHandle tvsHandle, List<byte> encoding) { }
        public EParentalLock ParentalLock(TVSHandle tvsHandle) { return EParentalLock.STANDARD_DVB; }
        public bool CheckAnalogOneMap() { return false; }
        public EParentalRatingInit ParentalRatingInit(TVSHandle tvsHandle) { return EParentalRatingInit.RATING_UNRATED; }
    }
}
