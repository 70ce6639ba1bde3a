/*
 * Custom attribute that attaches a short tag number to a field, as the types here do on their
 * private fields. Each enum constructor casts its argument to short and stores it in Tag. There is
 * one overload per enum because an enum argument does not convert implicitly to short, so without
 * a matching overload an attribute such as [TagAttribute(TSMuxInfo.Tag.TAG_PTC)] would not
 * compile. Because every enum is cast into the same short range, tags from different types
 * collide: TSMuxInfo.Tag.TAG_PTC and TSRectInfo.Tag.TAG_X both become 0, so a tag only has meaning
 * together with the type that declares the field.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;
using Tizen.TV.Broadcast.TVService.Common;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// No AttributeUsage is given, so the .NET defaults apply: it can go on any target, once per
    /// target, and is inherited.
    /// </summary>
    public class TagAttribute : Attribute
    {
        /// <summary>
        /// Backing store for Tag, which stays 0 until set.
        /// </summary>
        private short _tag;

        /// <summary>
        /// Leaves Tag at 0, which a named argument such as [TagAttribute(Tag = 3)] can then
        /// overwrite through the public setter.
        /// </summary>
        public TagAttribute() {}

        /// <summary>
        /// Stores a raw number directly, so no cast is involved.
        /// </summary>
        public TagAttribute(short tag)
        {
            // Goes through the property setter, the same path every constructor uses.
            this.Tag = tag;
        }

        /// <summary>
        /// In the default unchecked context the cast keeps only the low 16 bits, so an int-backed
        /// member above 32767 would wrap to a negative tag.
        /// </summary>
        public TagAttribute(CommonTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCProgramData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// The string wrappers name their enum StringTag rather than Tag; only the enum's type
        /// matters for choosing this overload.
        /// </summary>
        public TagAttribute(MarshalableStringUTF8.StringTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(MarshalableStringUTF16.StringTag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// Overload resolution picks the constructor by the argument's enum type, and two overloads
        /// with the same parameter type would not compile.
        /// </summary>
        public TagAttribute(TCCriteriaHelper.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCServiceData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSTvMode.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCProgramId.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCProgramMonitorId.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TTEventItem.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TTComp.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCProgCompData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSSatellite.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSServiceProvider.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSBouquet.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSScanChannel.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TVSHMSinkAttr.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSBarkerChannelLocator.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(ESimulcastInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSTransponder.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCTunerInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// TSRectInfo.Tag values 0 to 3 map directly to the shorts 0 to 3.
        /// </summary>
        public TagAttribute(TSRectInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSRatingInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCRegionRating.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCRRSDimension.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCRRSRatingValue.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCPipelineInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSAudio.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSVideo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSResolution.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCTPMSStatus.Tag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// TSMuxInfo.Tag values 0 to 4 become the shorts 0 to 4, in the same order as its fields.
        /// </summary>
        public TagAttribute(TSMuxInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TTRawEpgData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCProgramFilteringItem.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCProgramSubscribeData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSScanInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCScanOption.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSScanOptionCriteria.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSHomingChannelLocator.Tag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// As with every overload, a value outside the declared enum members is still stored,
        /// because an enum cast accepts any number of the underlying type.
        /// </summary>
        public TagAttribute(TSChannelData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCSectionCriteriaHelper.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCSectionFilterCriteriaHelper.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCSectionSubscribeData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TCSectionData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSTTX.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSHybridSBT.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSISDBText.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSComponent.Tag tag)
        {
            this.Tag = (short)tag;
        }


        public TagAttribute(TSCaption.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSPESData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSExPESData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSCIMStatusSlotInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSCIMStatusInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSCIMStatusHostControlSlotInfo.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSCIMStatusHostControl.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmMessage.Tag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// Several DSM types name their enum differently, such as DsmAttachTag or TSDsmObjectTag,
        /// and each still needs its own overload for the same conversion reason.
        /// </summary>
        public TagAttribute(TSDsmAttach.DsmAttachTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmObject.TSDsmObjectTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmDirEntries.TSDsmDirEntriesTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmStream.TSDsmStreamTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmStreamInfo.TSDsmStreamInfoTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmStreamTapList.TSDsmStreamTapListTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmEventList.TSDsmEventListTag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// Some DSM types keep the plain name Tag, as TSDsmExceptionServiceXFR does, so both naming
        /// patterns appear side by side in this list.
        /// </summary>
        public TagAttribute(TSDsmExceptionServiceXFR.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmDirEntry.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmNPT.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmStreamInfoData.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmStreamTap.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmEventItem.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmEvent.TSDsmEventTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmObjectLocation.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmObjectName.TSDsmObjectNameTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmObjectChanged.TSDsmObjectChangedTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSDsmMonitorDeleted.TSDsmMonitorDeletedTag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSApplicationProfile.Tag tag)
        {
            this.Tag = (short)tag;
        }

        public TagAttribute(TSSatCRSettings.Tag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// A new tagged type needs an overload like this one before its enum can be passed to the
        /// attribute.
        /// </summary>
        public TagAttribute(TSSatelliteSettings.Tag tag)
        {
            this.Tag = (short)tag;
        }

        /// <summary>
        /// The public setter lets the tag be given as a named attribute argument or changed after
        /// construction; code reading the attribute gets the stored short.
        /// </summary>
        public short Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
