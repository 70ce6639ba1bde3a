/*
 * Binds the native parameter blocks that feed the content-agent calls. Each block kind (general,
 * page, share, share user data, playlist file, playlist item, comment, like, detail) has a Create
 * function that writes a fresh handle through ref and a Destroy that releases it. Setters copy
 * managed values into a block and getters read them back. The string getters are private
 * pointer-returning externs, except the two detail ones, and same-named public wrappers at the end
 * of the class turn them into managed strings and release the native buffer with the C free. The
 * blocks flow into CSFAgent and CSFPlayList calls, such as RequestList for the general block and
 * SetPageStyle for the page block.
 */
using System;
using System.Runtime.InteropServices;
using static Tizen.TV.Multimedia.ContentService.CSFServiceProvider;

using static Tizen.TV.Multimedia.ContentService.Interop;

namespace Tizen.TV.Multimedia.ContentService
{
    internal static partial class Interop
    {
        internal static partial class CSFType
        {
            /// <summary>
            /// Writes a new general block into pParam. The caller owns it and releases it with
            /// DestroyGeneralParam once CSFAgent.RequestList no longer needs it. The ErrorCode is
            /// the only failure signal, and the handle itself is not checked here.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_general_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreateGeneralParam(ref GeneralParamHandle pParam);

            /// <summary>
            /// Once this has run, passing the same handle to a setter, getter or RequestList would
            /// reach released native memory. Strings already copied out by the wrappers below stay
            /// valid because they are managed copies.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_general_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyGeneralParam(GeneralParamHandle param);

            /// <summary>
            /// Page blocks are consumed by CSFAgent.SetPageStyle; mask, order, group index, row,
            /// column and padding are set through the page-style functions further down.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_page_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreatePageParam(ref PageParamHandle pParam);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_page_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyPageParam(PageParamHandle param);

            /// <summary>
            /// Share blocks go to CSFAgent.BatchProcess as its share argument, together with a
            /// share user-data block and the agent.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_share_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreateShareParam(ref ShareParamHandle pParam);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_share_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyShareParam(ShareParamHandle param);

            /// <summary>
            /// Carries the delegate and opaque pointer set by SetShareUserDataCB and
            /// SetShareUserDataUdata, and is passed to BatchProcess alongside the share block.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_share_user_data_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreateShareUserDataParam(ref ShareUserDataParamHandle pParam);

            /// <summary>
            /// Destroying the native block does nothing to the managed delegate that was set in it;
            /// keeping that delegate referenced is the caller's job.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_share_user_data_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyShareUserDataParam(ShareUserDataParamHandle param);

            /// <summary>
            /// CSFPlayList.Exist, Create and Open take playlist file blocks; their path, name and
            /// maximum item count are set below.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_playlist_file_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreatePlaylistFileParam(ref PlaylistFileParamHandle pParam);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_playlist_file_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyPlaylistFileParam(PlaylistFileParamHandle param);

            /// <summary>
            /// Item blocks are filled with setters before CSFPlayList.AddItem, or handed to
            /// CSFPlayList.GetItem, after which their contents can be read with the item getters.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_playlist_item_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreatePlaylistItemParam(ref PlaylistItemParamHandle pParam);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_playlist_item_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyPlaylistItemParam(PlaylistItemParamHandle param);

            /// <summary>
            /// Comment blocks are passed to CSFAgent.UploadComment.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_comment_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreateCommentParam(ref CommentParamHandle pParam);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_comment_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyCommentParam(CommentParamHandle param);

            /// <summary>
            /// Like blocks are passed to CSFAgent.SetLike.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_like_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreateLikeParam(ref LikeParamHandle pParam);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_like_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyLikeParam(LikeParamHandle param);

            /// <summary>
            /// Detail blocks are passed to CSFAgent.RequestDetail.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_create_detail_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CreateDetailParam(ref DetailParamHandle pParam);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_destroy_detail_param", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DestroyDetailParam(DetailParamHandle param);

            /// <summary>
            /// String setters marshal the managed string into a temporary native buffer that exists
            /// only for the call, so the native side has to copy the text. Passing null sends a
            /// null pointer.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_plugin", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralPlugin(GeneralParamHandle param, string szPluginName);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_source", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralSource(GeneralParamHandle param, string szSource);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralPath(GeneralParamHandle param, string szPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_folder_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralFolderId(GeneralParamHandle param, string szFolderId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_content_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralContentType(GeneralParamHandle param, string szContentType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_sort_category", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralSortCategory(GeneralParamHandle param, string szSortCategory);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_filter", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralFilter(GeneralParamHandle param, string szFilter);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_filter_data_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralFilterDataType(GeneralParamHandle param, string szFilterDataType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_user_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralUserData(GeneralParamHandle param, string szUserData);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_prepare_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralPrepareData(GeneralParamHandle param, string szPreparedata);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_mode_name", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralModeName(GeneralParamHandle param, string szModelName);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_key_word", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralKeyWord(GeneralParamHandle param, string szKeyword);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_playlist_name", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralPlaylistName(GeneralParamHandle param, string szPlayListName);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_lang_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralLangId(GeneralParamHandle param, string szLangID);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_access_token", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralAccessToken(GeneralParamHandle param, string szAccessToken);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_duid", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralDuid(GeneralParamHandle param, string szDUID);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_country", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralCountry(GeneralParamHandle param, string szCountry);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_extension", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralExtension(GeneralParamHandle param, string szExtension);

            /// <summary>
            /// Integer setters pass the value straight through as a 32-bit int. Nothing here checks
            /// the range, so zero or negative values reach the native side as given.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_prefetch_num", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralPrefetchNum(GeneralParamHandle param, int nPrefectchNum);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_window_size", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralWindowSize(GeneralParamHandle param, int nWindowSize);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_bus_value", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralBusValue(GeneralParamHandle param, int nBusValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_device_value", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralDeviceValue(GeneralParamHandle param, int nDeviceValue);

            /// <summary>
            /// bool arguments use the default P/Invoke bool marshalling: a 4-byte integer, 1 for
            /// true and 0 for false.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_is_uhd_meta", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralIsUhdMeta(GeneralParamHandle param, bool bIsUHDMeta);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_update_uhd_meta", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralUpdateUhdMeta(GeneralParamHandle param, bool bUpdateFlag);

            /// <summary>
            /// The enum crosses as its underlying integer; a value outside the enum's named members
            /// is passed through unchanged.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_data_style", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralDataStyle(GeneralParamHandle param, DataStyle eDataStyle);

            /// <summary>
            /// Takes an opaque pointer. This class neither allocates nor frees what it points to,
            /// and the matching getter hands back the same kind of raw pointer.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_general_service_provider", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetGeneralServiceProvider(GeneralParamHandle param, IntPtr pServiceProvider);

            /// <summary>
            /// Pointer form of the plugin getter. It is private, so code outside the class goes
            /// through the string overload, which copies the text and frees this pointer with
            /// Libc.Free.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_plugin", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralPlugin(GeneralParamHandle param, ref IntPtr szPluginName);

            /// <summary>
            /// The remaining general string getters follow the same split. Each private extern here
            /// has a public string overload with the same name further down, and C# picks between
            /// them by the ref IntPtr versus ref string argument.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_source", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralSource(GeneralParamHandle param, ref IntPtr szSource);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_path", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralPath(GeneralParamHandle param, ref IntPtr szPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_folder_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralFolderId(GeneralParamHandle param, ref IntPtr szFolderId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_content_type", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralContentType(GeneralParamHandle param, ref IntPtr szContentType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_sort_category", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralSortCategory(GeneralParamHandle param, ref IntPtr szSortCategory);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_filter", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralFilter(GeneralParamHandle param, ref IntPtr szFilter);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_filter_data_type", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralFilterDataType(GeneralParamHandle param, ref IntPtr szFilterDataType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_user_data", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralUserData(GeneralParamHandle param, ref IntPtr szUserData);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_prepare_data", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralPrepareData(GeneralParamHandle param, ref IntPtr szPreparedata);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_mode_name", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralModeName(GeneralParamHandle param, ref IntPtr szModelName);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_key_word", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralKeyWord(GeneralParamHandle param, ref IntPtr szKeyword);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_playlist_name", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralPlaylistName(GeneralParamHandle param, ref IntPtr szPlayListName);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_lang_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralLangId(GeneralParamHandle param, ref IntPtr szLangID);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_access_token", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralAccessToken(GeneralParamHandle param, ref IntPtr szAccessToken);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_duid", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralDuid(GeneralParamHandle param, ref IntPtr szDUID);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_country", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralCountry(GeneralParamHandle param, ref IntPtr szCountry);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_extension", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetGeneralExtension(GeneralParamHandle param, ref IntPtr szExtension);

            /// <summary>
            /// Numeric getters write through ref. If the native call returns without writing, the
            /// variable keeps the value the caller initialised it with, as C# requires for ref
            /// arguments.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_prefetch_num", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGeneralPrefetchNum(GeneralParamHandle param, ref int pnPrefectchNum);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_window_size", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGeneralWindowSize(GeneralParamHandle param, ref int pnWindowSize);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_bus_value", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGeneralBusValue(GeneralParamHandle param, ref int pnBusValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_device_value", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGeneralDeviceValue(GeneralParamHandle param, ref int pnDeviceValue);

            /// <summary>
            /// ref bool getters expect the native side to write a 4-byte value under the default
            /// marshalling.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_is_uhd_meta", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGeneralIsUhdMeta(GeneralParamHandle param, ref bool pbIsUHDMeta);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_update_uhd_meta", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGeneralUpdateUhdMeta(GeneralParamHandle param, ref bool pbUpdateFlag);

            /// <summary>
            /// The enum is written back as its underlying integer.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_data_style", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGeneralDataStyle(GeneralParamHandle param, ref DataStyle peDataStyle);

            /// <summary>
            /// Unlike the string getters, this pointer has no wrapper and is never passed to
            /// Libc.Free here, so nothing in this class takes ownership of it.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_general_service_provider", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGeneralServiceProvider(GeneralParamHandle param, ref IntPtr ppServiceProvider);

            /// <summary>
            /// nMask is an int passed as given; how its bits are read is up to the native side.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_page_style_mask", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPageStyleMask(PageParamHandle param, int nMask);

            /// <summary>
            /// PageOrder crosses as its underlying integer here and in GetPageStyleOrder.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_page_style_order", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPageStyleOrder(PageParamHandle param, PageOrder eOrder);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_page_style_group_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPageStyleGroupIndex(PageParamHandle param, int nGroupIndex);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_page_style_row", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPageStyleRow(PageParamHandle param, int nRow);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_page_style_column", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPageStyleColumn(PageParamHandle param, int nColumn);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_page_style_padding", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPageStylePadding(PageParamHandle param, bool bNeedPadding);

            /// <summary>
            /// The page-style getters mirror the setters one for one, each writing through ref.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_page_style_mask", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPageStyleMask(PageParamHandle param, ref int pnMask);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_page_style_order", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPageStyleOrder(PageParamHandle param, ref PageOrder peOrder);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_page_style_group_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPageStyleGroupIndex(PageParamHandle param, ref int pnGroupIndex);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_page_style_row", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPageStyleRow(PageParamHandle param, ref int pnRow);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_page_style_column", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPageStyleColumn(PageParamHandle param, ref int pnColumn);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_page_style_padding", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPageStylePadding(PageParamHandle param, ref bool pbNeedPadding);

            /// <summary>
            /// Share string setters use the same temporary-buffer marshalling as the general ones.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_dest_dev_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareDestDevPath(ShareParamHandle param, string szDestDevPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_user_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareUserId(ShareParamHandle param, string szUserId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_request_url", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareRequestUrl(ShareParamHandle param, string szRequestURL);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_passwd", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetSharePasswd(ShareParamHandle param, string szPasswd);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_access_token", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareAccessToken(ShareParamHandle param, string szAccessToken);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_access_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareAccessId(ShareParamHandle param, string szAccessID);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_ra_instance_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareRaInstanceId(ShareParamHandle param, string szRaIinstanceId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_ra_group_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareRaGroupId(ShareParamHandle param, string szRaGroupId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_ra_peer_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareRaPeerId(ShareParamHandle param, string szRaPeerId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_dlna_device_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareDlnaDeviceId(ShareParamHandle param, string szDLNADeviceID);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_mount_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareMountPath(ShareParamHandle param, string szMountPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_playlist_name", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetSharePlaylistName(ShareParamHandle param, string szPlayListName);

            /// <summary>
            /// The source and destination device types both use DevType, which crosses as its
            /// underlying integer.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_source_dev_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareSourceDevType(ShareParamHandle param, DevType nSourceDevType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_dest_dev_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareDestDevType(ShareParamHandle param, DevType nDestDevType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_lock", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareLock(ShareParamHandle param, bool bLock);

            /// <summary>
            /// Another opaque pointer; GetShareDlnaServiceProvider returns it raw, with no wrapper
            /// and no free.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_dlna_service_provider", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareDlnaServiceProvider(ShareParamHandle param, IntPtr pServiceProvider);

            /// <summary>
            /// Private pointer forms of the share string getters; each has a same-named public
            /// string overload near the end of the class.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_dest_dev_path", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareDestDevPath(ShareParamHandle param, ref IntPtr szDestDevPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_user_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareUserId(ShareParamHandle param, ref IntPtr szUserId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_request_url", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareRequestUrl(ShareParamHandle param, ref IntPtr szRequestURL);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_passwd", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetSharePasswd(ShareParamHandle param, ref IntPtr szPasswd);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_access_token", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareAccessToken(ShareParamHandle param, ref IntPtr szAccessToken);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_access_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareAccessId(ShareParamHandle param, ref IntPtr szAccessID);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_ra_instance_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareRaInstanceId(ShareParamHandle param, ref IntPtr szRaIinstanceId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_ra_group_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareRaGroupId(ShareParamHandle param, ref IntPtr szRaGroupId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_ra_peer_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareRaPeerId(ShareParamHandle param, ref IntPtr szRaPeerId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_dlna_device_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareDlnaDeviceId(ShareParamHandle param, ref IntPtr szDLNADeviceID);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_mount_path", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetShareMountPath(ShareParamHandle param, ref IntPtr szMountPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_playlist_name", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetSharePlaylistName(ShareParamHandle param, ref IntPtr szPlayListName);

            /// <summary>
            /// The DevType getters write the enum value through ref.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_source_dev_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetShareSourceDevType(ShareParamHandle param, ref DevType pnSourceDevType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_dest_dev_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetShareDestDevType(ShareParamHandle param, ref DevType pnDestDevType);

            /// <summary>
            /// Declared under its native entry-point name, so callers invoke it as
            /// csf_param_get_share_lock; it writes the lock flag through a 4-byte ref bool.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_lock", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode csf_param_get_share_lock(ShareParamHandle param, ref bool pbLock);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_share_dlna_service_provider", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetShareDlnaServiceProvider(ShareParamHandle param, ref IntPtr ppServiceProvider);

            /// <summary>
            /// Passes an opaque pointer into the user-data block; this code neither pins nor frees
            /// what it points to.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_user_data_udata", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareUserDataUdata(ShareUserDataParamHandle param, IntPtr pUserData);

            /// <summary>
            /// The delegate is marshalled to a native function pointer that stays valid only while
            /// the managed delegate is reachable. The caller must therefore hold a reference until
            /// the batch started with BatchProcess can no longer call it.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_share_user_data_cb", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetShareUserDataCB(ShareUserDataParamHandle param, ShareNetCompleteCB cb);

            /// <summary>
            /// Playlist file setters: path and name are strings copied per call.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_file_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistFilePath(PlaylistFileParamHandle param, string szPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_file_name", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistFileName(PlaylistFileParamHandle param, string szName);

            /// <summary>
            /// The maximum item count is an int with no range check here.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_file_max_item_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistFileMaxItemCount(PlaylistFileParamHandle param, int nMaxItemCount);

            /// <summary>
            /// Private pointer forms of the playlist file path and name; the public string
            /// overloads below copy and free.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_file_path", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistFilePath(PlaylistFileParamHandle param, ref IntPtr szPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_file_name", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistFileName(PlaylistFileParamHandle param, ref IntPtr szName);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_file_max_item_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistFileMaxItemCount(PlaylistFileParamHandle param, ref int pnMaxItemCount);

            /// <summary>
            /// Playlist item string setters, one per text field, each marshalled as a temporary
            /// native string.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_media_id", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemMediaId(PlaylistItemParamHandle param, string szMediaId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_title", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemTitle(PlaylistItemParamHandle param, string szTitle);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemPath(PlaylistItemParamHandle param, string szFilePath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_mime_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemMimeType(PlaylistItemParamHandle param, string szMimeType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_artist", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemArtist(PlaylistItemParamHandle param, string szArtist);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_album", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemAlbum(PlaylistItemParamHandle param, string szAlbum);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_genre", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemGenre(PlaylistItemParamHandle param, string szGenre);

            /// <summary>
            /// The year is set as a string, not as a number.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_year", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemYear(PlaylistItemParamHandle param, string szYear);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_thumbnail_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemThumbnailPath(PlaylistItemParamHandle param, string szThumbnailPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_location_tag", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemLocationTag(PlaylistItemParamHandle param, string szLocationTag);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_format", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemFormat(PlaylistItemParamHandle param, string szFormat);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_name", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemName(PlaylistItemParamHandle param, string szFileName);

            /// <summary>
            /// Duration and size are unsigned 64-bit values.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_duration", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemDuration(PlaylistItemParamHandle param, UInt64 ullDuration);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_size", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemSize(PlaylistItemParamHandle param, UInt64 ullSize);

            /// <summary>
            /// Add and modification times are 32-bit ints here.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_addtime", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemAddtime(PlaylistItemParamHandle param, int addtime);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_modtime", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemModtime(PlaylistItemParamHandle param, int modtime);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_playcount", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemPlaycount(PlaylistItemParamHandle param, int nPlayCount);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_samplerate", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemSamplerate(PlaylistItemParamHandle param, int nSamplerate);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_bit_resolution", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemBitResolution(PlaylistItemParamHandle param, int nBitResolution);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_bit_rate", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemBitRate(PlaylistItemParamHandle param, int nBitrate);

            /// <summary>
            /// The media type is a plain int here, unlike CSFAgent.GetItemCountByType, which takes
            /// the MediaType enum.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_media_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemMediaType(PlaylistItemParamHandle param, int nMediaType);

            /// <summary>
            /// The DRM flag uses the 4-byte bool marshalling.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_playlist_item_drm", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPlaylistItemDrm(PlaylistItemParamHandle param, bool bIsDrm);

            /// <summary>
            /// Private pointer forms of the playlist item string getters; each has a public string
            /// overload below.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_media_id", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemMediaId(PlaylistItemParamHandle param, ref IntPtr szMediaId);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_title", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemTitle(PlaylistItemParamHandle param, ref IntPtr szTitle);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_path", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemPath(PlaylistItemParamHandle param, ref IntPtr szFilePath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_mime_type", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemMimeType(PlaylistItemParamHandle param, ref IntPtr szMimeType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_artist", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemArtist(PlaylistItemParamHandle param, ref IntPtr szArtist);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_album", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemAlbum(PlaylistItemParamHandle param, ref IntPtr szAlbum);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_genre", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemGenre(PlaylistItemParamHandle param, ref IntPtr szGenre);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_year", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemYear(PlaylistItemParamHandle param, ref IntPtr szYear);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_thumbnail_path", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemThumbnailPath(PlaylistItemParamHandle param, ref IntPtr szThumbnailPath);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_location_tag", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemLocationTag(PlaylistItemParamHandle param, ref IntPtr szLocationTag);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_format", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemFormat(PlaylistItemParamHandle param, ref IntPtr szFormat);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_name", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetPlaylistItemName(PlaylistItemParamHandle param, ref IntPtr szFileName);

            /// <summary>
            /// The 64-bit and int item getters are public and need no wrapper, because nothing has
            /// to be freed.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_duration", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemDuration(PlaylistItemParamHandle param, ref UInt64 pullDuration);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_size", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemSize(PlaylistItemParamHandle param, ref UInt64 pullSize);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_addtime", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemAddtime(PlaylistItemParamHandle param, ref int paddtime);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_modtime", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemModtime(PlaylistItemParamHandle param, ref int pmodtime);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_playcount", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemPlaycount(PlaylistItemParamHandle param, ref int pnPlayCount);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_samplerate", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemSamplerate(PlaylistItemParamHandle param, ref int pnSamplerate);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_bit_resolution", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemBitResolution(PlaylistItemParamHandle param, ref int pnBitResolution);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_bit_rate", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemBitRate(PlaylistItemParamHandle param, ref int pnBitrate);

            /// <summary>
            /// The media type is read back as a plain int through ref.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_media_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemMediaType(PlaylistItemParamHandle param, ref int pnMediaType);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_playlist_item_drm", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPlaylistItemDrm(PlaylistItemParamHandle param, ref bool pbIsDrm);

            /// <summary>
            /// Comment setters: source, comment text and user data, all strings copied per call.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_comment_source", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetCommentSource(CommentParamHandle param, string szSource);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_comment_comment", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetCommentComment(CommentParamHandle param, string szComment);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_comment_user_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetCommentUserData(CommentParamHandle param, string szUserData);

            /// <summary>
            /// Private pointer forms of the comment getters; the string overloads below copy and
            /// free.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_comment_source", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetCommentSource(CommentParamHandle param, ref IntPtr szSource);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_comment_comment", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetCommentComment(CommentParamHandle param, ref IntPtr szComment);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_comment_user_data", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetCommentUserData(CommentParamHandle param, ref IntPtr szUserData);

            /// <summary>
            /// Like setters: source and user data strings, plus the like flag below.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_like_source", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetLikeSource(LikeParamHandle param, string szSource);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_like_user_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetLikeUserData(LikeParamHandle param, string szUserData);

            /// <summary>
            /// The like flag crosses as a 4-byte bool.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_like_is_like", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetLikeIsLike(LikeParamHandle param, bool bLike);

            /// <summary>
            /// Private pointer forms of the like source and user data getters.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_like_source", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetLikeSource(LikeParamHandle param, ref IntPtr szSource);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_like_user_data", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetLikeUserData(LikeParamHandle param, ref IntPtr szUserData);

            /// <summary>
            /// Reads the like flag through ref bool; no wrapper is needed.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_like_is_like", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetLikeIsLike(LikeParamHandle param, ref bool pbLike);

            /// <summary>
            /// Detail setters: source, user data and the page index of the item.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_detail_source", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetDetailSource(DetailParamHandle param, string szSource);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_detail_user_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetDetailUserData(DetailParamHandle param, string szUserData);

            /// <summary>
            /// nPageIndex is passed as given, with no range check here.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_set_detail_page_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetDetailPageIndex(DetailParamHandle param, int nPageIndex);

            /// <summary>
            /// Unlike the other string getters, these two detail externs are public. A caller
            /// passing ref IntPtr gets the raw pointer and must free it itself, while the ref
            /// string overloads below do that work.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_detail_source", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetDetailSource(DetailParamHandle param, ref IntPtr szSource);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_detail_user_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetDetailUserData(DetailParamHandle param, ref IntPtr szUserData);

            /// <summary>
            /// The page index is an int written through ref.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_param_get_detail_page_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetDetailPageIndex(DetailParamHandle param, ref int pnPageIndex);

            /// <summary>
            /// Reads the plugin name as a managed string. The private extern writes a native char
            /// pointer, which is decoded up to its first zero byte into szPluginName and then
            /// released with Libc.Free. For example, a buffer holding the bytes of "media" followed
            /// by a zero byte yields szPluginName == "media", while a zero pointer leaves
            /// szPluginName as the caller set it and skips the free.
            /// </summary>
            public static ErrorCode GetGeneralPlugin(GeneralParamHandle param, ref string szPluginName)
            {
                // A zero start is the marker for "no string written".
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralPlugin(param, ref nativeValue);
                // The check looks at the pointer rather than the ErrorCode, so a pointer written
                // together with a failure code is still copied and freed.
                if (nativeValue != IntPtr.Zero)
                {
                    // Copy first: the managed string must exist before the native buffer is
                    // released.
                    szPluginName = Marshal.PtrToStringAnsi(nativeValue);
                    // Relies on the buffer having been allocated with the C allocator and being
                    // owned by the caller once returned.
                    Libc.Free(nativeValue);
                }
                // The ErrorCode is passed through untouched; callers have to check it themselves.
                return result;
            }

            /// <summary>
            /// Same copy-then-free pattern for the source field. C# picks this overload over the
            /// private one because the argument is ref string.
            /// </summary>
            public static ErrorCode GetGeneralSource(GeneralParamHandle param, ref string szSource)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralSource(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szSource = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// For the path, a returned empty C string gives "" and is still freed. That differs
            /// from a zero pointer, where szPath is not assigned at all.
            /// </summary>
            public static ErrorCode GetGeneralPath(GeneralParamHandle param, ref string szPath)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralPath(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szPath = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// szFolderId is a ref parameter, so the caller must initialise it, and that initial
            /// value is what remains when no pointer comes back.
            /// </summary>
            public static ErrorCode GetGeneralFolderId(GeneralParamHandle param, ref string szFolderId)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralFolderId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szFolderId = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// The content type is copied out and freed; the raw pointer never escapes the method,
            /// so no caller can free it a second time.
            /// </summary>
            public static ErrorCode GetGeneralContentType(GeneralParamHandle param, ref string szContentType)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralContentType(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szContentType = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetGeneralSortCategory(GeneralParamHandle param, ref string szSortCategory)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralSortCategory(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szSortCategory = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// The filter text is decoded only up to the first zero byte, so anything the buffer
            /// holds after it is not part of szFilter.
            /// </summary>
            public static ErrorCode GetGeneralFilter(GeneralParamHandle param, ref string szFilter)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralFilter(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szFilter = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetGeneralFilterDataType(GeneralParamHandle param, ref string szFilterDataType)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralFilterDataType(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szFilterDataType = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// User data comes back here as text, unlike the share user-data block, which carries a
            /// pointer and a delegate.
            /// </summary>
            public static ErrorCode GetGeneralUserData(GeneralParamHandle param, ref string szUserData)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralUserData(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szUserData = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetGeneralPrepareData(GeneralParamHandle param, ref string szPreparedata)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralPrepareData(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szPreparedata = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Wraps the mode_name getter under the managed name GetGeneralModeName and writes the
            /// value to szModelName.
            /// </summary>
            public static ErrorCode GetGeneralModeName(GeneralParamHandle param, ref string szModelName)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralModeName(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szModelName = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetGeneralKeyWord(GeneralParamHandle param, ref string szKeyword)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralKeyWord(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szKeyword = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Reads the playlist name from the general block; the share block has its own playlist
            /// name getter further down, which reads a different block.
            /// </summary>
            public static ErrorCode GetGeneralPlaylistName(GeneralParamHandle param, ref string szPlayListName)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralPlaylistName(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szPlayListName = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// If the native call reports an error without writing a pointer, szLangID keeps its
            /// prior value.
            /// </summary>
            public static ErrorCode GetGeneralLangId(GeneralParamHandle param, ref string szLangID)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralLangId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szLangID = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Reads the access token of the general block; the share block keeps a separate one
            /// with its own getter.
            /// </summary>
            public static ErrorCode GetGeneralAccessToken(GeneralParamHandle param, ref string szAccessToken)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralAccessToken(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szAccessToken = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetGeneralDuid(GeneralParamHandle param, ref string szDUID)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralDuid(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szDUID = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetGeneralCountry(GeneralParamHandle param, ref string szCountry)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralCountry(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szCountry = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Extension is the last general string field with a wrapper; the numeric and enum
            /// general fields are read directly by the public externs above.
            /// </summary>
            public static ErrorCode GetGeneralExtension(GeneralParamHandle param, ref string szExtension)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetGeneralExtension(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szExtension = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// First of the share-block wrappers, which take a ShareParamHandle and follow the same
            /// steps as the general ones.
            /// </summary>
            public static ErrorCode GetShareDestDevPath(ShareParamHandle param, ref string szDestDevPath)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareDestDevPath(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szDestDevPath = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetShareUserId(ShareParamHandle param, ref string szUserId)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareUserId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szUserId = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetShareRequestUrl(ShareParamHandle param, ref string szRequestURL)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareRequestUrl(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szRequestURL = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetSharePasswd(ShareParamHandle param, ref string szPasswd)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetSharePasswd(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szPasswd = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetShareAccessToken(ShareParamHandle param, ref string szAccessToken)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareAccessToken(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szAccessToken = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetShareAccessId(ShareParamHandle param, ref string szAccessID)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareAccessId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szAccessID = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetShareRaInstanceId(ShareParamHandle param, ref string szRaIinstanceId)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareRaInstanceId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szRaIinstanceId = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetShareRaGroupId(ShareParamHandle param, ref string szRaGroupId)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareRaGroupId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szRaGroupId = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetShareRaPeerId(ShareParamHandle param, ref string szRaPeerId)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareRaPeerId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szRaPeerId = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Reads the DLNA device id as text; the DLNA service provider on the same block is a
            /// raw pointer, read instead by GetShareDlnaServiceProvider.
            /// </summary>
            public static ErrorCode GetShareDlnaDeviceId(ShareParamHandle param, ref string szDLNADeviceID)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareDlnaDeviceId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szDLNADeviceID = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetShareMountPath(ShareParamHandle param, ref string szMountPath)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetShareMountPath(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szMountPath = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetSharePlaylistName(ShareParamHandle param, ref string szPlayListName)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetSharePlaylistName(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szPlayListName = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Reads the playlist file path; the maximum item count of the same block is an int
            /// read directly by GetPlaylistFileMaxItemCount.
            /// </summary>
            public static ErrorCode GetPlaylistFilePath(PlaylistFileParamHandle param, ref string szPath)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistFilePath(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szPath = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistFileName(PlaylistFileParamHandle param, ref string szName)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistFileName(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szName = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Reads the media id of a playlist item block, for example one filled by
            /// CSFPlayList.GetItem.
            /// </summary>
            public static ErrorCode GetPlaylistItemMediaId(PlaylistItemParamHandle param, ref string szMediaId)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemMediaId(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szMediaId = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemTitle(PlaylistItemParamHandle param, ref string szTitle)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemTitle(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szTitle = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemPath(PlaylistItemParamHandle param, ref string szFilePath)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemPath(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szFilePath = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemMimeType(PlaylistItemParamHandle param, ref string szMimeType)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemMimeType(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szMimeType = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemArtist(PlaylistItemParamHandle param, ref string szArtist)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemArtist(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szArtist = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemAlbum(PlaylistItemParamHandle param, ref string szAlbum)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemAlbum(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szAlbum = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemGenre(PlaylistItemParamHandle param, ref string szGenre)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemGenre(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szGenre = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// The year comes back as text, the same form SetPlaylistItemYear takes, so turning it
            /// into a number is left to the caller.
            /// </summary>
            public static ErrorCode GetPlaylistItemYear(PlaylistItemParamHandle param, ref string szYear)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemYear(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szYear = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemThumbnailPath(PlaylistItemParamHandle param, ref string szThumbnailPath)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemThumbnailPath(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szThumbnailPath = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemLocationTag(PlaylistItemParamHandle param, ref string szLocationTag)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemLocationTag(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szLocationTag = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetPlaylistItemFormat(PlaylistItemParamHandle param, ref string szFormat)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemFormat(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szFormat = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Reads the item file name; numeric item fields such as duration and size are read by
            /// the public externs above.
            /// </summary>
            public static ErrorCode GetPlaylistItemName(PlaylistItemParamHandle param, ref string szFileName)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetPlaylistItemName(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szFileName = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// The comment block wrappers read source, comment text and user data with the same
            /// zero-pointer check and free.
            /// </summary>
            public static ErrorCode GetCommentSource(CommentParamHandle param, ref string szSource)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetCommentSource(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szSource = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetCommentComment(CommentParamHandle param, ref string szComment)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetCommentComment(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szComment = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetCommentUserData(CommentParamHandle param, ref string szUserData)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetCommentUserData(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szUserData = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Reads the like source as text; the like flag itself is a ref bool read by
            /// GetLikeIsLike.
            /// </summary>
            public static ErrorCode GetLikeSource(LikeParamHandle param, ref string szSource)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetLikeSource(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szSource = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            public static ErrorCode GetLikeUserData(LikeParamHandle param, ref string szUserData)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetLikeUserData(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szUserData = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// This overload sits beside a public IntPtr extern of the same name. Only this ref
            /// string form frees the buffer; a ref IntPtr call leaves freeing to the caller.
            /// </summary>
            public static ErrorCode GetDetailSource(DetailParamHandle param, ref string szSource)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetDetailSource(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szSource = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Reads the detail user data as text; the public IntPtr extern of the same name leaves
            /// freeing to the caller in the same way as GetDetailSource.
            /// </summary>
            public static ErrorCode GetDetailUserData(DetailParamHandle param, ref string szUserData)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetDetailUserData(param, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szUserData = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }
        }
    }
}
