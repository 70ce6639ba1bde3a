/*
 * Binds the native playlist file operations. A playlist file block from CSFType names the
 * playlist: Exist and Create work from it directly, and Open writes a PlaylistHandler that the
 * item, count, rename, remove, flush and close calls then take. Items travel in
 * PlaylistItemParamHandle blocks, which are passed by value to AddItem and GetItem.
 */
using System.Runtime.InteropServices;

using static Tizen.TV.Multimedia.ContentService.Interop;

namespace Tizen.TV.Multimedia.ContentService
{
    internal static partial class Interop
    {
        internal static partial class CSFPlayList
        {
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_exist_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode Exist(PlaylistFileParamHandle file);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_create_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode Create(PlaylistFileParamHandle file);

            /// <summary>
            /// Writes the PlaylistHandler into pHandle; every other call in this class except Exist
            /// and Create takes that handler by value.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_open_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode Open(PlaylistFileParamHandle file, ref PlaylistHandler pHandle);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_close_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode Close(PlaylistHandler nHandle);

            /// <summary>
            /// Remove works on an opened handler, not on the file block that Exist and Create take.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_remove_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode Remove(PlaylistHandler nHandle);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_rename_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode Rename(PlaylistHandler nHandle, string szNewName);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_add_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode AddItem(PlaylistHandler nHandle, PlaylistItemParamHandle item);

            /// <summary>
            /// nItemIndex is passed as given, with no range check here. GetCount writes the item
            /// count through its ref int argument.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_delete_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode DeleteItem(PlaylistHandler nHandle, int nItemIndex);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_get_count_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetCount(PlaylistHandler nHandle, ref int szCount);

            /// <summary>
            /// The item block is passed by value, so results can only come back through that
            /// block's native contents, which are read afterwards with the CSFType item getters.
            /// The block has to be created beforehand.
            /// </summary>
            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_get_item_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode GetItem(PlaylistHandler nHandle, int nItemIndex, PlaylistItemParamHandle item);

            [DllImport("libcsf-content-agent.so.17", EntryPoint = "csf_playlist_flush_v2", CallingConvention = CallingConvention.Cdecl)]
            public static extern ErrorCode Flush(PlaylistHandler nHandle);
        }
    }
}
