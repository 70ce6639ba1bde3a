/*
 * P/Invoke bindings into libvdwinutil.so.0 that set the cursor type and position and finalize the
 * cursor module, with both setters returning an int.
 */
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class CursorModule
    {
        [DllImport(Libraries.Vdwinutil, EntryPoint = "FinalizeCursorModule")]
        internal static extern void FinalizeCursorModule();

        [DllImport(Libraries.Vdwinutil, EntryPoint = "SetCursorType")]
        internal static extern int SetCursorType(uint cursorType);

        [DllImport(Libraries.Vdwinutil, EntryPoint = "SetCursorPosition")]
        internal static extern int SetCursorPosition(uint x, uint y);
    }
}
