using System;
using System.Collections.Generic;
using System.Linq;

namespace Tizen.TV.ContextAware
{
    /// <summary>
    /// This Context Aware Manager will be used for control the Context Aware module.
    /// </summary>
    /// <remarks>
    /// get the most watched ordered channel list and apply context,
    /// it identifies watched programs by the channel name and number.
    /// </remarks>
    public static class ContextAwareManager
    {
        /// <summary>
        /// When the channel is changed in List this event will be received with the changed data.
        /// </summary>
        /// <remarks>
        /// get the most watched ordered channel list and apply context,
        /// it identifies watched programs by the channel name and number.
        /// </remarks>
        public static event EventHandler<ChannelChangedEventArgs> ChannelChanged
        {
            add
            {
                ContextAwareImpl.Instance.ChannelChanged += value;
            }
            remove
            {
                ContextAwareImpl.Instance.ChannelChanged -= value;
            }
        }

        /// <summary>
        /// Initialize the Context Aware Service.
        /// </summary>
        /// <remarks>
        /// Initializes context-aware service.
        /// Dependent apps should call this function before calling any other function.
        /// </remarks>
        /// <returns>true, if InitService is successful, otherwise false.</returns>
        public static bool InitService()
        {
            return ContextAwareImpl.Instance.InitService();
        }

        /// <summary>
        /// Finalize the Context Aware Service.
        /// Dependent apps should call this function when the app’s lifecycle is terminating.
        /// </summary>
        /// <remarks>
        /// Finalizes context-aware service.
        /// Dependent apps should call this function when the app’s lifecycle is terminating.
        /// </remarks>
        /// <returns>true, if Finalization is successful, otherwise false.</returns>
        public static bool FiniService()
        {
            return ContextAwareImpl.Instance.FiniService();
        }

        /// <summary>
        /// Set the Source and Model Type.
        /// </summary>
        /// <param name="srcType">Input source type.</param>
        /// <param name="modelType">The model type.</param>
        /// <returns>true, if setting the source and model type is successful, otherwise false.</returns>
        public static bool SetSourceAndModel(ContextAwareSrcType srcType, ContextAwareModelType modelType)
        {
            return ContextAwareImpl.Instance.SetSourceAndModel(srcType, modelType);
        }

        /// <summary>
        /// Get the Source Model Type.
        /// </summary>
        /// <param name="srcType">Input source type.</param>
        /// <param name="modelType">The model type.</param>
        /// <returns>true, if getting the source and model type is successful, otherwise false.</returns>
        public static bool GetSourceAndModel(ref ContextAwareSrcType srcType, ref ContextAwareModelType modelType)
        {
            return ContextAwareImpl.Instance.GetSourceAndModel(ref srcType, ref modelType);
        }

        /// <summary>
        /// Get the Channel List.
        /// </summary>
        /// <param name="channelList">An ordered channel list.</param>
        /// <param name="elementSize">The number of elements of the channel list to get.</param>
        /// <returns>True, if get the most watched ordered channel list is successful.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the channel list could not be retrieved.</exception>
        public static bool GetChannelList(out string channelList, ref int elementSize)
        {
            return ContextAwareImpl.Instance.GetChannelList(out channelList, ref elementSize);
        }

        /// <summary>
        /// Get the current channel information.
        /// </summary>
        /// <remarks>
        /// Gets the current channel information.
        /// Underlying tuner should be tuned already before calling this function.
        /// </remarks>
        /// <param name="channelInfo">Channel information.</param>
        /// <returns>True, if get the current channel information is successful.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the channel information could not be retrieved.</exception>
        public static bool GetCurrentChannelInfo(out string channelInfo)
        {
            return ContextAwareImpl.Instance.GetCurrentChannelInfo(out channelInfo);
        }

        /// <summary>
        /// Remove the Channel from List.
        /// </summary>
        /// <param name="major">The Major number of the channel to remove.</param>
        /// <param name="minor">The Minor number of the channel to remove.</param>
        /// <param name="srcExtType">The source extension of the channel to remove.</param>
        public static void RemoveChannelFromList(int major, int minor, ContextAwareSrcExtType srcExtType)
        {
            ContextAwareImpl.Instance.RemoveChannelFromList(major, minor, srcExtType);
        }
    }
}
