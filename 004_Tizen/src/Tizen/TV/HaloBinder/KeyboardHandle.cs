/*
 * Forwards an actor's key press, key release, focus in and focus out GLib signals as the
 * NativeKeyboard and NativeKeyboardFocus events. Each signal is connected on request, and its id
 * is kept in a two-slot array indexed by the event type enum, which is also the index used to
 * disconnect it. Release clears subscribers, disconnects every nonzero id, hands key focus back to
 * the stage if this actor holds it, and detaches itself from the actor.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class KeyboardHandle : EventHandle
    {
        internal event KeyEvent NativeKeyboard;
        internal event KeyFocusEvent NativeKeyboardFocus;

		/// <summary>
		/// Slots 0 and 1 are indexed by the KeyEventType value cast to int; a zero id is skipped on
		/// release.
		/// </summary>
		private readonly uint[] nativeEventId;
		/// <summary>
		/// The callbacks are created once and kept in fields, so native code always calls a
		/// delegate that is still reachable.
		/// </summary>
		private readonly NativeCallback nativeKeyPress;
		private readonly NativeCallback nativeKeyRelease;

		private readonly uint[] nativeKeyFocusEventId;
		private readonly NativeKeyFocusCallback nativeKeyFocusIn;
		private readonly NativeKeyFocusCallback nativeKeyFocusOut;

        internal KeyboardHandle(ActorHandle handle) : base(handle) {
			nativeKeyPress = OnKeyPressNativeEvent;
			nativeKeyRelease = OnKeyReleaseNativeEvent;
			nativeEventId = new uint[2];

			nativeKeyFocusEventId = new uint[2];
			nativeKeyFocusIn = OnKeyFocusInNativeEvent;
			nativeKeyFocusOut = OnKeyFocusOutNativeEvent;
		}

        internal void RegisterToNative(EventType type, KeyEventType eventType)
        {
            // Any event type other than KeyPress gets the release callback.
            NativeCallback nativeEventCallback =  (eventType == KeyEventType.KeyPress) ? nativeKeyPress : nativeKeyRelease;
            nativeEventId[(int)eventType] = AddToNative(type, nativeEventCallback);
        }

        internal void DeRegisterFromNative(int index)
        {
            RemoveFromNative(nativeEventId[index]);
            nativeEventId[index] = 0;
        }

        internal void RegisterFocusToNative(EventType type, KeyFocusEventType eventType){
			string typeToStr = EventHandlerInterop.getEventString (type);
			NativeKeyFocusCallback nativeEventCallback =  (eventType == KeyFocusEventType.KeyFocusIn) ? nativeKeyFocusIn : nativeKeyFocusOut;

			// Focus signals use their own connect call because their callback takes no event info,
			// only the object and data.
			nativeKeyFocusEventId [(int)eventType] = GlibInterop.native_g_signal_connect_focus_callback (this.actorHandle, typeToStr, nativeEventCallback, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
		}

        internal void DeRegisterFocusFromNative(int index)
        {
            RemoveFromNative(nativeKeyFocusEventId[index]);
            nativeKeyFocusEventId[index] = 0;
        }

		private bool OnKeyPressNativeEvent(IntPtr obj, IntPtr eventInfo, IntPtr data){
			// The result is always false; subscribers cannot change what is returned to native
			// code.
			bool eventStopped = false;
            // The event info pointer is wrapped in a new BaseHandle on every call.
            BaseHandle nativeKeyEvent = new BaseHandle(eventInfo);
            if (NativeKeyboard != null)
                NativeKeyboard(nativeKeyEvent, (int)KeyEventType.KeyPress);
			return eventStopped;
		}

		private bool OnKeyReleaseNativeEvent(IntPtr obj, IntPtr eventInfo, IntPtr data){
			bool eventStopped = false;
            BaseHandle nativeKeyEvent = new BaseHandle(eventInfo);
            if (NativeKeyboard != null)
                NativeKeyboard(nativeKeyEvent, (int)KeyEventType.KeyRelease);
			return eventStopped;
		}

		private void OnKeyFocusInNativeEvent(IntPtr obj, IntPtr data){
            if (NativeKeyboardFocus != null)
                NativeKeyboardFocus((int)KeyFocusEventType.KeyFocusIn);
		}

		private void OnKeyFocusOutNativeEvent(IntPtr obj, IntPtr data){
            if (NativeKeyboardFocus != null)
                NativeKeyboardFocus((int)KeyFocusEventType.KeyFocusOut);
		}

		protected override bool ReleaseHandle(){
			NativeKeyboard = null;
            NativeKeyboardFocus = null;

			for(int i=0;i<2;i++)
			{
				if(nativeEventId[i] != 0)
					GlibInterop.native_g_signal_handler_disconnect(actorHandle.DangerousGetHandle(), nativeEventId[i]);
			}

			for(int i=0;i<2;i++)
			{
				if(nativeKeyFocusEventId[i] != 0)
					GlibInterop.native_g_signal_handler_disconnect(actorHandle.DangerousGetHandle(), nativeKeyFocusEventId[i]);
			}

			// If the actor still holds key focus, focus is set on the stage itself, so it does not
			// stay on the released actor.
			if (actorHandle != null) {
				bool hasKeyFocus = ActorInterop.native_actor_has_key_focus (actorHandle.DangerousGetHandle());
				if (hasKeyFocus) {
					IntPtr stage = ActorInterop.native_actor_get_stage (actorHandle.DangerousGetHandle());
					StageInterop.native_stage_set_key_focus (stage, stage);
				}
				// Clears the actor's reference to this keyboard handle.
				actorHandle.setKeyBoardHandle (null);
			}

			base.ReleaseHandle();
            return true;
		}
	}
}
