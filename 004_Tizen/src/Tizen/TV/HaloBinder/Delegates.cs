/*
 * Declares delegate signatures for callbacks and events. Those marked UnmanagedFunctionPointer
 * with Cdecl can be marshaled into native function pointers and receive raw IntPtr handles, while
 * the others are managed-only handlers. A delegate passed to native code this way must stay
 * referenced from managed code for as long as native code may call it, or the garbage collector
 * can reclaim it.
 */
using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
    internal delegate bool KeyEvent(BaseHandle eventHandle, int index);
    internal delegate void KeyFocusEvent(int index);
    public delegate void ManagedTextInsertCallback(string arg);
    /// <summary>
    /// Unlike EventHandler&lt;T&gt;, this handler returns a bool result to whoever raises the
    /// event.
    /// </summary>
    public delegate bool NativeEventHandler<TEventArgs>(object sender, TEventArgs e) where TEventArgs : EventArgs;
    public delegate void TextChangedEventHandler(Base sender, TextEventArgs e);

    /// <summary>
    /// The bool parameter here, like the bool return of NativeCallback, is marshaled by default as
    /// a 4-byte integer, so native code must pass or expect an int-sized value.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeAnimationCallback(IntPtr obj, bool finished);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeAnimationFrameCallback(IntPtr obj, int msec, IntPtr data);

    public delegate void NativeAnimationPropertyVec2(Animation jarg1, int jarg2, float arg1, float arg2);
    /// <summary>
    /// Generic delegates cannot be converted to native function pointers, so this one stays on the
    /// managed side.
    /// </summary>
    public delegate void NativeAnimationProperty<T>(Animation jarg1, int jarg2, T jarg3);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeAppFWManagerCallback(IntPtr data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int NativeAppFWManagerThreadIdleCallback (IntPtr data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeAppFWManagerResetCallback (IntPtr bundle_args, IntPtr data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool NativeCallback(IntPtr obj, IntPtr event_info, IntPtr data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeColorpickCallback(IntPtr data, int red, int green, int blue, int status);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int NativeCompletedCallback(IntPtr buffer);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeDestroyCallback(IntPtr buffer);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate double NativeInterpolatorCallback(IntPtr obj, double input, double duration);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeKeyFocusCallback(IntPtr obj, IntPtr data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeTextDeleteCallback(IntPtr obj, int startPos, int endPos, IntPtr data);

    /// <summary>
    /// newText and pos arrive as raw pointers rather than strings, so the handler must read them
    /// itself.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeTextInsertCallback(IntPtr obj, IntPtr newText, int newTextLen, IntPtr pos, IntPtr data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeVConfCallback(IntPtr data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeVideoBufferUpdateCallback(IntPtr obj, int percent);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NativeVideoPlayCallback(IntPtr obj);
}
