/*
 * Holds one multiplex's identifiers and TV mode, with each private field marked by a TagAttribute
 * whose value comes from the nested Tag enum. The parameterless constructor sets the three 16-bit
 * ids to 0xFFFF, the TV mode to an undefined antenna and unknown service mode, and dtv to true.
 * The other constructor takes all five values as given. Clone builds a fresh instance through the
 * parameterless constructor and then overwrites every property, so none of those defaults reach
 * the copy.
 */
using System;
using Tizen.TV.Broadcast.TVService.Common;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSMuxInfo : ICloneable
    {
        /// <summary>
        /// Tag values 0 to 4 follow the order of the five fields below.
        /// </summary>
        [TagAttribute(Tag.TAG_PTC)]
        private UInt16 _PTC;         /*!< Mux number (number of ATSC) of List  */
        [TagAttribute(Tag.TAG_ONID)]
        private UInt16 _onId;         /*!< Original Network ID */
        [TagAttribute(Tag.TAG_TSID)]
        private UInt16 _tsId;         /*!< Transport Stream ID  */
        [TagAttribute(Tag.TAG_TVMODE)]
        private TSTvMode _tvMode;     /*!< TVMode type */
        [TagAttribute(Tag.TAG_DTV)]
        private bool _dtv;            /*!< tv or dtv */

        public enum Tag
        {
            TAG_PTC = 0,
            TAG_ONID,
            TAG_TSID,
            TAG_TVMODE,
            TAG_DTV
        }

        public TSMuxInfo()
        {
            // 0xFFFF (65535) is the largest UInt16 and is the default for all three ids.
            this.PTC      = 0xFFFF;
            this.onId = 0xFFFF;
            this.tsId = 0xFFFF;
            this.tvMode = new TSTvMode(EAntennaMode.ANTENNA_MODE_UNDEFINED, EServiceMode.SERVICE_MODE_UNKNOWN);
            this.dtv = true;
        }

        /// <summary>
        /// Stores the arguments as given, with no range check on the ids and no null check on
        /// tvModeInfo.
        /// </summary>
        public TSMuxInfo(UInt16 chNum, UInt16 originId, UInt16 transId, TSTvMode tvModeInfo, bool dtvService)
        {
            this.PTC = chNum;
            this.onId = originId;
            this.tsId = transId;
            this.tvMode = tvModeInfo;
            this.dtv = dtvService;
        }

        public UInt16 PTC
        {
            get
            {
                return _PTC;
            }

            set
            {
                _PTC = value;
            }
        }

        public UInt16 onId
        {
            get
            {
                return _onId;
            }

            set
            {
                _onId = value;
            }
        }

        public UInt16 tsId
        {
            get
            {
                return _tsId;
            }

            set
            {
                _tsId = value;
            }
        }

        public TSTvMode tvMode
        {
            get
            {

                return _tvMode;
            }

            set
            {
                _tvMode = value;
            }
        }

        public bool dtv
        {
            get
            {
                return _dtv;
            }

            set
            {
                _dtv = value;
            }
        }

        /// <summary>
        /// Returns object as ICloneable requires, so callers cast back to TSMuxInfo; tvMode is
        /// assigned rather than rebuilt, so the clone and the source share it if TSTvMode is a
        /// reference type.
        /// </summary>
        public Object Clone()
        {
            TSMuxInfo c = new TSMuxInfo();
            c.PTC = this.PTC;
            c.onId = this.onId;
            c.tsId = this.tsId;
            c.tvMode = this.tvMode;
            c.dtv = this.dtv;
            return c;
        }
    }
}
