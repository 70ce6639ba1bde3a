/*
 * Declares Cdecl imports from the runtime-info library. They read typed values by RuntimeInfoKeyE,
 * register or clear a change callback per key, and query memory, CPU usage and processor figures.
 * Scalar results come back through out parameters, with the int return carrying the status. The
 * memory and usage queries take an IntPtr buffer that the caller allocates.
 */
using Tizen.TV.System.Information;
using System;
using System.Runtime.InteropServices;


internal static partial class Interop
{
    internal static partial class RuntimeInfo
    {
        /* Interface Of RuntimeInfo */
        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_value_int", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_value_int_0(RuntimeInfoKeyE key, out int value);

        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_value_bool", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_value_bool_0(RuntimeInfoKeyE key, out bool value);

        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_value_double", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_value_double_0(RuntimeInfoKeyE key, out double value);

        /// <summary>
        /// For out string, the marshaller copies the returned native char pointer into a managed
        /// string. It then releases the native buffer with its CoTaskMem free routine, so the
        /// native side has to allocate that buffer in a compatible way.
        /// </summary>
        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_value_string", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_value_string_0(RuntimeInfoKeyE key, out string value);

        /// <summary>
        /// callback is a raw function pointer. Keep its delegate alive until
        /// runtime_info_unset_changed_cb is called for the same key; that call takes only the key.
        /// </summary>
        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_set_changed_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_set_changed_cb_0(RuntimeInfoKeyE key, IntPtr callback, IntPtr user_data);

        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_unset_changed_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_unset_changed_cb_0(RuntimeInfoKeyE key);

        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_system_memory_info", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_system_memory_info_0(IntPtr info);

        /// <summary>
        /// pid is marshalled as the address of a single int. size is a separate count, and info is
        /// a buffer that the caller sizes and owns; the per-process CPU usage call below has the
        /// same shape.
        /// </summary>
        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_process_memory_info", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_process_memory_info_0(out int pid, int size, IntPtr info);

        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_cpu_usage", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_cpu_usage_0(IntPtr usage);

        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_process_cpu_usage", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_process_cpu_usage_0(out int pid, int size, IntPtr usage);

        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_processor_count", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_processor_count_0(out int num_core);

        /// <summary>
        /// core_idx is a plain int index with no range check on the managed side. The frequency
        /// comes back through cpu_freq.
        /// </summary>
        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_processor_current_frequency", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_processor_current_frequency_0(int core_idx, out int cpu_freq);

        [DllImport(Interop.Libraries.RuntimeInfo, EntryPoint = "runtime_info_get_processor_max_frequency", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int runtime_info_get_processor_max_frequency_0(int core_idx, out int cpu_freq);
    }
}
