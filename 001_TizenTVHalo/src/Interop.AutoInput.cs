/*
 * P/Invoke bindings into libautoinput.so.0 for three virtual input devices: a key device, an
 * absolute-position mouse and a relative-move mouse. Each device has an Initialize entry that
 * takes a native device-name pointer and returns an int, one or more send entries, and a Finalize
 * entry that takes no arguments.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class Interop
{
    internal static partial class AutoInput
    {
        /// <summary>
        /// deviceName is a raw IntPtr with no string marshalling declared, so the caller must build
        /// the native string itself.
        /// </summary>
        [DllImport(Libraries.Autoinput, EntryPoint = "InitializeVirtualKey")]
        internal static extern int InitializeVirtualKey(IntPtr deviceName);

        [DllImport(Libraries.Autoinput, EntryPoint = "SendVirtualKeyKeyCode")]
        internal static extern void SendVirtualKeyKeyCode(int key, int state);

        [DllImport(Libraries.Autoinput, EntryPoint = "FinalizeVirtualKey")]
        internal static extern void FinalizeVirtualKey();

        [DllImport(Libraries.Autoinput, EntryPoint = "InitializeVirtualMouseABS")]
        internal static extern int InitializeVirtualMouseABS(IntPtr deviceName);


        /// <summary>
        /// x and y name a position, unlike the dx and dy deltas passed to SendVirtualMouseMove.
        /// </summary>
        [DllImport(Libraries.Autoinput, EntryPoint = "SendVirtualMouseABSMove")]
        internal static extern void SendVirtualMouseABSMove(int x, int y);


        /// <summary>
        /// button and state are plain ints, so ButtonCode and AutoInputState values, both uint
        /// enums, need a cast to int.
        /// </summary>
        [DllImport(Libraries.Autoinput, EntryPoint = "SendVirtualMouseABSButtonEvent")]
        internal static extern void SendVirtualMouseABSButtonEvent(int button, int state);


        [DllImport(Libraries.Autoinput, EntryPoint = "FinalizeVirtualMouseABS")]
        internal static extern void FinalizeVirtualMouseABS();

        [DllImport(Libraries.Autoinput, EntryPoint = "InitializeVirtualMouse")]
        internal static extern int InitializeVirtualMouse(IntPtr deviceName);

        [DllImport(Libraries.Autoinput, EntryPoint = "SendVirtualMouseButtonEvent")]
        internal static extern void SendVirtualMouseButtonEvent(int button, int state);

        /// <summary>
        /// moveCount goes to the native call unchanged with the two deltas.
        /// </summary>
        [DllImport(Libraries.Autoinput, EntryPoint = "SendVirtualMouseMove")]
        internal static extern void SendVirtualMouseMove(int dx, int dy, int moveCount);

        [DllImport(Libraries.Autoinput, EntryPoint = "FinalizeVirtualMouse")]
        internal static extern void FinalizeVirtualMouse();


    }
}
