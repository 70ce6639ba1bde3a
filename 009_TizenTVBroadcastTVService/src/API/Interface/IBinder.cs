/*
 * Declares lookups keyed by a TVSHandle. Every method except CheckAnalogOneMap takes a handle and
 * returns its value directly rather than an int. CharacterSetEncoding returns void, so its result
 * can reach the caller only through the passed List<byte>.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IBinder
    {
        bool CheckPDSD(TVSHandle tvsHandle, EDVBPDSD pdsd);
        int Country(TVSHandle tvsHandle);

        ECountryCode CountryCode(TVSHandle tvsHandle);
        ELanguageCode DefaultPreferrredLanguage(TVSHandle tvsHandle);
        int DVBSpecCode(TVSHandle tvsHandle);
        uint PreferredLanguage(TVSHandle tvsHandle);
        EDVBPDSD PrivateDataSpecification(TVSHandle tvsHandle);
        int DefaultCharacterTableIndex(TVSHandle tvsHandle);
        EUnicodeConvType UnicodeConversionType(TVSHandle tvsHandle);
        void CharacterSetEncoding(TVSHandle tvsHandle, List<byte> encoding);
        EParentalLock ParentalLock(TVSHandle tvsHandle);

        bool CheckAnalogOneMap();

        EParentalRatingInit ParentalRatingInit(TVSHandle tvsHandle);
    }
}
