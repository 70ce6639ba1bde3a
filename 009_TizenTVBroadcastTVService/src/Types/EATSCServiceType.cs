/*
 * Int32-backed ATSC service type codes whose explicit values are not contiguous, with -1 for
 * unknown. Values 6, 8, 9 and 11 to 15 have no name, so casting such an int gives an unnamed enum
 * value.
 */
using System;
using Tizen.TV.Broadcast.TVService.Core;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EATSCServiceType : Int32
    {
        ATSC_SERVICE_TYPE_UNKNOWN = -1,
        ATSC_SERVICE_TYPE_RESERVED = 0,
        ATSC_SERVICE_TYPE_ANALOG_TV = 1,
        ATSC_SERVICE_TYPE_DIGITAL_TV = 2,
        ATSC_SERVICE_TYPE_AUDIO = 3,
        ATSC_SERVICE_TYPE_DATA_ONLY = 4,
        ATSC_SERVICE_TYPE_SDDS = 5,
        ATSC_SERVICE_TYPE_PARAMETERIZED = 7,
        ATSC_SERVICE_TYPE_RESERVED_MAX = 10,
        ATSC_SERVICE_TYPE_UHD = 16,
    }
}
