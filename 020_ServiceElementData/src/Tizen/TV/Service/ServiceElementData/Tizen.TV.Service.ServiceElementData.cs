namespace Tizen.TV.Service.ServiceElementData
{
    public static class ServiceElementData
    {
        /// <summary>
        /// Gets the size of the subtitle language list.
        /// </summary>
        /// <returns>Number of subtitle language list when successful, -1 when an error occurs.</returns>
        /// <code>
        /// int ListNumber = GetSizeOfSubtitleLanguageList();
        /// </code>
        /// <privilege>http://tizen.org/privilege/tv.inputdevice</privilege>
        public static int GetSizeOfSubtitleLanguageList()
        {
            int ListNumber;

            ListNumber = Interop.CoreAppServiceAPI.get_size_of_subtitle_list();
            Log.Info("CoreAppServiceAPI", "get_size_of_subtitle_list: " + ListNumber);

            return ListNumber;
        }

        /// <summary>
        /// Gets the size of the audio language list.
        /// </summary>
        /// <returns>Number of audio language list when successful, -1 when an error occurs.</returns>
        /// <code>
        /// int ListNumber = GetSizeOfAudioLanguageList();
        /// </code>
        /// <privilege>http://tizen.org/privilege/tv.inputdevice</privilege>
        public static int GetSizeOfAudioLanguageList()
        {
            int ListNumber;

            ListNumber = Interop.CoreAppServiceAPI.get_size_of_audio_list();
            Log.Info("CoreAppServiceAPI", "get_size_of_audio_list: " + ListNumber);

            return ListNumber;
        }

        /// <summary>
        /// Gets the language code of subtitle list using index number.
        /// </summary>
        /// <param name="index">The input index value.</param>
        /// <returns>Language code if successful, -1 if failed.</returns>
        /// <code>
        /// int LanguageCode = GetSubtitleLanguageCode(2);
        /// </code>
        /// <privilege>http://tizen.org/privilege/tv.inputdevice</privilege>
        public static int GetSubtitleLanguageCode(int index)
        {
            int ret;

            ret = Interop.CoreAppServiceAPI.get_subtitle_language_code_for_index(index);
            Log.Info("CoreAppServiceAPI", "get_subtitle_language_code_for_index index=" + index +"ret=" + ret);

            return ret;
        }

        /// <summary>
        /// Gets the language code of audio list using index number.
        /// </summary>
        /// <param name="index">The input index value.</param>
        /// <returns>Language code if successful, -1 if failed.</returns>
        /// <code>
        /// int LanguageCode = GetAudioLanguageCode(2);
        /// </code>
        /// <privilege>http://tizen.org/privilege/tv.inputdevice</privilege>
        public static int GetAudioLanguageCode(int index)
        {
            int ret;

            ret = Interop.CoreAppServiceAPI.get_audio_language_code_for_index(index);
            Log.Info("CoreAppServiceAPI", "get_audio_language_code_for_index index=" + index +"ret=" + ret);

            return ret;
        }
    }
}
