namespace Tizen.TV.Multimedia
{
    /// <summary>
    /// Specify enumeration of Tv sound output routes.
    /// </summary>
    public enum SoundTvOutputRoute
    {
        /// <summary>
        /// Speaker for respective output route
        /// </summary>
        SoundTvOutputSpeaker = 0,

        /// <summary>
        /// External speaker for respective output route
        /// </summary>
        SoundTvOutputExternalSpeaker,

        /// <summary>
        /// Receiver for respective output route
        /// </summary>
        SoundTvOutputReceiver,

        /// <summary>
        /// Sound share for respective output route
        /// </summary>
        SoundTvOutputSoundShare,

        /// <summary>
        /// Multiroom link for respective output route
        /// </summary>
        SoundTvOutputMultiroomLink,

        /// <summary>
        /// BtHeadset for respective output route
        /// </summary>
        SoundTvOutputBtHeadset,

        /// <summary>
        /// Bluetooth LE audio speaker for respective output route
        /// </summary>
        SoundTvOutputDualBtSpeaker,

        /// <summary>
        /// Audio route max
        /// </summary>
        SoundTvOutputMax
    }
}
