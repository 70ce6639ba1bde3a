/*
 * Identifies a profile together with a sub id, and gives handles value equality, a hash that packs
 * both parts, and an ordering by profile and then sub id.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TVSHandle : IComparable
    {
        private EProfile _profileId;
        private UInt16 _subId;

        /// <summary>
        /// Defaults to the Main profile and sub id 0.
        /// </summary>
        public TVSHandle()
        {
            this.profileId = EProfile.PROFILE_TYPE_MAIN;
            this.subId = 0;
        }

        public TVSHandle(EProfile profile, UInt16 screenid)
        {
            this.profileId = profile;
            this.subId = screenid;
        }

        public TVSHandle(TVSHandle that)
        {
            this.profileId = that.profileId;
            this.subId = that.subId;
        }

        /// <summary>
        /// Profile Id.
        /// </summary>
        public EProfile profileId
        {
            get { return _profileId; }
            set { _profileId = value; }
        }

        /// <summary>
        /// Sub system id.
        /// </summary>
        public UInt16 subId
        {
            get { return _subId; }
            set { _subId = value; }
        }

        /// <summary>
        /// Any object that is not a TVSHandle, null included, is unequal; two handles are equal
        /// when both profile and sub id match.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj is TVSHandle == false)
                return false;

            TVSHandle object2 = obj as TVSHandle;
            if (object2 == null)
                return false;

            return (this.profileId == object2.profileId) && (this.subId == object2.subId);
        }

        public bool Equals(TVSHandle p)
        {
            if (p == null)
                return false;

            return (this.profileId == p.profileId) && (this.subId == p.subId);
        }

        /// <summary>
        /// Places the profile's integer value in the upper 16 bits and the sub id in the lower 16,
        /// so profile 2 with sub id 3 gives 131075. Equal handles always get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hashcode = (int)this.profileId;
            hashcode <<= 16;
            hashcode += this.subId;
            return hashcode;
        }

        /// <summary>
        /// Orders in descending order: a lower profile, or the same profile with a lower sub id,
        /// returns 1, so sorting puts higher values first. The argument is cast without a check, so
        /// it has to be a non-null TVSHandle.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if ((int)this.profileId < (int)((TVSHandle)obj).profileId)
                return 1;

            if (this.profileId == ((TVSHandle)obj).profileId && this.subId < ((TVSHandle)obj).subId)
                return 1;

            if (this.profileId == ((TVSHandle)obj).profileId && this.subId == ((TVSHandle)obj).subId)
                return 0;

            return -1;
        }
    }
}
