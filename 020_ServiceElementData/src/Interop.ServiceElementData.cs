internal static partial class Interop {
    /* Including DLL to get ServiceElementdata. */
    internal static partial class CoreAppServiceAPI {
        /* Get size of subtitle supported languages. */
        [System.Runtime.InteropServices.DllImport(Libraries.CapiCoreAppAPI, EntryPoint = "get_size_of_subtitle_list")]
        internal static extern int get_size_of_subtitle_list();

        /* Get size of audio supported languages. */
        [System.Runtime.InteropServices.DllImport(Libraries.CapiCoreAppAPI, EntryPoint = "get_size_of_audio_list")]
        internal static extern int get_size_of_audio_list();

        /* To return subtitle language code. */
        [System.Runtime.InteropServices.DllImport(Libraries.CapiCoreAppAPI, EntryPoint = "get_subtitle_language_code_for_index")]
        internal static extern int get_subtitle_language_code_for_index(int index);

        /* To get audio language code. */
        [System.Runtime.InteropServices.DllImport(Libraries.CapiCoreAppAPI, EntryPoint = "get_audio_language_code_for_index")]
        internal static extern int get_audio_language_code_for_index(int index);
    }
}
