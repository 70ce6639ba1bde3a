/*
 * Int32-backed two-value enum: 0 is ATM_NOT_SUPPORT and 1 is ATM_SUPPORT.
 */
using System;
using Tizen.TV.Broadcast.TVService.Core;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EATM : Int32
    {
        ATM_NOT_SUPPORT = 0x0,
        ATM_SUPPORT = 0x1,
    }
}
