/*
 * Declares the managed entry points into the native content agent. A list request produces an
 * agent handle, and the other agent calls use that handle to navigate, read and write item fields,
 * manage selection and groups, post likes and comments, run batch processes and disconnect. Some
 * calls are not tied to an agent: device checks, storage id lookup, folder thumbnail requests and
 * the media-id-keyed int field calls. Native strings are fetched through pointer-returning externs
 * and exposed by wrappers at the end of the class, which copy the text into a managed string and
 * release the native buffer with the C free. Callback delegates handed to the native side must
 * stay referenced by the caller for as long as the library may call them, because the marshaller
 * keeps them alive only for the duration of the call.
 */
using System;
using System.Runtime.InteropServices;

using static Tizen.TV.Multimedia.ContentService.Interop;

namespace Tizen.TV.Multimedia.ContentService
{
    internal static partial class Interop
    {
        internal static partial class CSFAgent
        {
            /// <summary>
            /// Starts a list request described by a general parameter block built with
            /// CSFType.CreateGeneralParam. The native call writes the new agent into pAgent, and
            /// every AgentHandle-taking call below works on that agent. cb becomes a native
            /// function pointer that the library may call after this method returns, so the
            /// delegate must stay referenced until the request is finished or cancelled.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_request_list_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode RequestList(GeneralParamHandle general, ListCompleteCB cb, IntPtr pUserData, ref AgentHandle pAgent);

            /// <summary>
            /// Cancels through the agent alone and needs no callback or user data, so it can be
            /// called at any point after RequestList has written the agent.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_cancel_request_list_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CancelRequestList(AgentHandle agent);

            /// <summary>
            /// The detail block comes from CSFType.CreateDetailParam. Unlike RequestList, the
            /// user-data pointer comes before the callback here, and no handle is written back, so
            /// cancelling goes through CancelRequestDetail on the same agent.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_request_detail_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode RequestDetail(AgentHandle agent, DetailParamHandle detail, IntPtr pUserData, DetailCompleteCB cb);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_cancel_detail_request_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CancelRequestDetail(AgentHandle agent);

            /// <summary>
            /// The Navigation enum crosses as its underlying integer, and GetNavigation below
            /// writes the current value back through ref.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_set_navigation_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetNavigation(AgentHandle agent, Navigation eNavigation);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_navigation_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetNavigation(AgentHandle agent, ref Navigation peNavigation);

            /// <summary>
            /// MoveToNext, MoveToPrevious and MoveToIndex take only the agent, plus a page index
            /// for the last one, and report success or failure as an ErrorCode with no data.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_move_to_next_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode MoveToNext(AgentHandle agent);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_move_to_previous_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode MoveToPrevious(AgentHandle agent);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_move_to_index_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode MoveToIndex(AgentHandle agent, int nPageIndex);

            /// <summary>
            /// Both count calls write into a caller-provided int. GetItemCountByType narrows the
            /// count to one MediaType value, which crosses as its underlying integer.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_count_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemCount(AgentHandle agent, ref int pnCount);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_count_by_type_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemCountByType(AgentHandle agent, MediaType eMediaType, ref int pnCount);

            /// <summary>
            /// The typed item getters pick a field by name in szField and write its value through
            /// ref. The name is marshalled into a temporary native buffer for this call only. Time
            /// values are 32-bit ints here, so the same kind of int variable serves both time and
            /// int fields.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_value_time_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemValueTime(AgentHandle agent, string szField, ref int pValue);

            /// <summary>
            /// Large integer fields come back as an unsigned 64-bit value written through ref.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_value_lint_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemValueLInt(AgentHandle agent, string szField, ref UInt64 pValue);

            /// <summary>
            /// Public raw form: the caller receives a native pointer and becomes responsible for
            /// converting and freeing it. GetItemValueString below wraps this call and does both.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_value_char_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemValueChar(AgentHandle agent, string szField, ref IntPtr pValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_value_int_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemValueInt(AgentHandle agent, string szField, ref int pValue);

            /// <summary>
            /// ref bool uses the default 4-byte bool marshalling, so the native side must write a
            /// 4-byte value.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_value_bool_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemValueBool(AgentHandle agent, string szField, ref bool pValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_value_double_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemValueDouble(AgentHandle agent, string szField, ref double pValue);

            /// <summary>
            /// The setters mirror the getters for time, int and string fields. A string value
            /// exists natively only for the duration of the call, so the library has to keep its
            /// own copy.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_set_item_value_time_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetItemValueTime(AgentHandle agent, string szField, int pValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_set_item_value_int_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetItemValueInt(AgentHandle agent, string szField, int pValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_set_item_value_char_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetItemValueChar(AgentHandle agent, string szField, string pValue);

            /// <summary>
            /// Looks up the page index of a media id and writes the result to pnPageIndex.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_page_index_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetPageIndex(AgentHandle agent, string szMediaId, ref int pnPageIndex);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_deselect_all_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DeselectAll(AgentHandle agent);

            /// <summary>
            /// Uses the same DetailCompleteCB delegate type as RequestDetail and the same order,
            /// user data before callback. The like block comes from CSFType.CreateLikeParam, and
            /// nPageIndex picks the item.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_set_like_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetLike(AgentHandle agent, LikeParamHandle like, int nPageIndex, IntPtr pUserData, DetailCompleteCB cb);

            /// <summary>
            /// Same shape as SetLike, with a block from CSFType.CreateCommentParam in place of the
            /// like block.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_upload_comment_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode UploadComment(AgentHandle agent, CommentParamHandle comment, int nPageIndex, IntPtr pUserData, DetailCompleteCB cb);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_disconnect_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode Disconnect(AgentHandle agent);

            /// <summary>
            /// The selection state for one page index is written through ref bool. Selection
            /// counts, toggling, group selection and DeselectAll all go through the same agent.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_selected_state_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetSelectedState(AgentHandle agent, int nPageIndex, ref bool pSelected);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_selection_count_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetSelectionCount(AgentHandle agent, ref int pnCount);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_toggle_select_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode ToggleSelect(AgentHandle agent, int nPageIndex);

            /// <summary>
            /// Applies a page block built with CSFType.CreatePageParam and its SetPageStyle
            /// setters. The block is passed by value, so the caller still owns it and must destroy
            /// it.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_set_page_style_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetPageStyle(AgentHandle agent, PageParamHandle page);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_group_count_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetGroupCount(AgentHandle agent, ref int pnCount);

            /// <summary>
            /// Starts a batch on the agent using a share block and a share user-data block from
            /// CSFType; the user-data block carries the delegate set by SetShareUserDataCB. The new
            /// ShareHandle is written to pHandler, and StopBatchProcess takes that handle rather
            /// than the agent. The agent is the third argument here, not the first.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_batch_process_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode BatchProcess(ProcessorType eShareType, ShareParamHandle share, AgentHandle agent, ShareUserDataParamHandle userdata, ref ShareHandle pHandler);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_stop_batch_process_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode StopBatchProcess(ShareHandle share);

            /// <summary>
            /// Private pointer form. The public PreparePlayData overload below returns the text as
            /// a managed string and frees the native buffer.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_prepare_play_data_v2", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode PreparePlayData(AgentHandle agent, ref IntPtr szPrepareData);

            /// <summary>
            /// Not tied to an agent: it starts from a path and writes a DeviceCheckHandle for
            /// StopCheckDevice. cb can be invoked after the call returns, so the delegate must stay
            /// referenced until checking is stopped.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_check_device_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CheckDevice(string szPath, DeviceCheckCB cb, IntPtr pUserData, ref DeviceCheckHandle pDeviceHandle);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_stop_checking_device_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode StopCheckDevice(DeviceCheckHandle handle);

            /// <summary>
            /// Takes a group index, not the page index that the item calls use. SelectGroup and
            /// DeselectGroup below also take nGroupIndex.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_set_expand_mode_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetExpandMode(AgentHandle agent, int nGroupIndex, bool bExpand);

            /// <summary>
            /// Private pointer form of the item getter; callers use the string overload below.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_v2", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetItem(AgentHandle agent, int nPageIndex, ref IntPtr pValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_select_group_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SelectGroup(AgentHandle agent, int nGroupIndex);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_deselect_group_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DeselectGroup(AgentHandle agent, int nGroupIndex);

            /// <summary>
            /// The callback comes before the user data here, the opposite order from RequestDetail,
            /// and no handle is written back.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_book_mark_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetBookMark(AgentHandle agent, GetDlnaBookmarkCB callback, IntPtr pUserData);

            /// <summary>
            /// Private pointer forms for rating info and storage id; both have string overloads at
            /// the end of the class. GetStorageID works from a mount path and takes no agent.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_rating_info_v2", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetRatingInfo(AgentHandle agent, ref IntPtr ppValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_storage_id_v2", CallingConvention = CallingConvention.Cdecl)]
            private static extern ErrorCode GetStorageID(string pMountPath, ref IntPtr ppStorageId);

            /// <summary>
            /// Writes a FolderThumbHandle through ref. Cancelling one request needs the same folder
            /// path, content type and request count again, together with that handle.
            /// CancelAllRequestFolderThumbnailPath takes no arguments.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_request_folder_thumbnail_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode RequestFolderThumbnailPath(string pFolderPath, string pContentType, int nRequestNum, FolderThumbCB cb, IntPtr pUserData, ref FolderThumbHandle pHandle);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_cancel_request_folder_thumbnail_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CancelRequestFolderThumbnailPath(string pFolderPath, string pContentType, int nRequestNum, FolderThumbHandle pHandle);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_cancel_all_request_folder_thumbnail_path", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CancelAllRequestFolderThumbnailPath();

            /// <summary>
            /// The V2 pair adds an extension string between the content type and the request count,
            /// and its cancel call must be given the same extension.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_request_folder_thumbnail_path_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode RequestFolderThumbnailPathV2(string pFolderPath, string pContentType, string pExtension, int nRequestNum, FolderThumbCB cb, IntPtr pUserData, ref FolderThumbHandle pHandle);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_cancel_request_folder_thumbnail_path_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode CancelRequestFolderThumbnailPathV2(string pFolderPath, string pContentType, string pExtension, int nRequestNum, FolderThumbHandle pHandle);

            /// <summary>
            /// These two work from a media id instead of an agent, so they can be used without a
            /// list request.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_get_item_value_int_mcf", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItemValueIntMcf(string szMediaId, string szField, ref int pValue);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_set_item_value_int_mcf", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode SetItemValueIntMcf(string szMediaId, string szField, int pValue);

            /// <summary>
            /// Wraps GetItemValueChar: it reads the native string, copies it into pValue and frees
            /// the native buffer. For example, if the native side writes a pointer to the text abc,
            /// pValue becomes "abc" and the buffer is released. If it writes nothing, pValue keeps
            /// whatever the caller passed in, and only the returned ErrorCode tells the two cases
            /// apart.
            /// </summary>
            public static ErrorCode GetItemValueString(AgentHandle agent, string szField, ref string pValue)
            {
                // Starting at zero is what lets the check below tell whether the native call wrote
                // a pointer.
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetItemValueChar(agent, szField, ref nativeValue);
                // The check looks at the pointer, not the ErrorCode, so a string written alongside
                // an error code is still copied and freed.
                if (nativeValue != IntPtr.Zero)
                {
                    // The copy has to happen before the free; reading after Libc.Free would touch
                    // released memory.
                    pValue = Marshal.PtrToStringAnsi(nativeValue);
                    // Assumes the library allocated the string with the C allocator and handed
                    // ownership to the caller.
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Public overload of the private PreparePlayData extern, chosen because the argument
            /// is ref string. It follows the same copy-then-free steps as GetItemValueString.
            /// </summary>
            public static ErrorCode PreparePlayData(AgentHandle agent, ref string szPrepareData)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = PreparePlayData(agent, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    szPrepareData = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// String overload of GetItem for one page index. The raw pointer never leaves this
            /// method, so no caller can free it a second time.
            /// </summary>
            public static ErrorCode GetItem(AgentHandle agent, int nPageIndex, ref string pValue)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetItem(agent, nPageIndex, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    pValue = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Rating info uses the same steps. An empty native string gives an empty managed
            /// string and is still freed, while a zero pointer leaves ppValue untouched.
            /// </summary>
            public static ErrorCode GetRatingInfo(AgentHandle agent, ref string ppValue)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetRatingInfo(agent, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    ppValue = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }

            /// <summary>
            /// Storage id lookup by mount path, with no agent involved. The text is copied into
            /// ppStorageId before the native buffer is freed.
            /// </summary>
            public static ErrorCode GetStorageID(string pMountPath, ref string ppStorageId)
            {
                IntPtr nativeValue = IntPtr.Zero;
                ErrorCode result = GetStorageID(pMountPath, ref nativeValue);
                if (nativeValue != IntPtr.Zero)
                {
                    ppStorageId = Marshal.PtrToStringAnsi(nativeValue);
                    Libc.Free(nativeValue);
                }
                return result;
            }
        }
    }
}
