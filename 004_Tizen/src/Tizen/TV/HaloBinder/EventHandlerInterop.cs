/*
 * Connects managed event handling to the native Clutter event API and translates event kinds
 * between the native and managed enums. The extern accessors read fields from a native event
 * reached through a BaseHandle. getEventType turns the raw number from native_event_type into an
 * EventType, and getEventString turns an EventType into the signal name used when connecting a
 * handler. The two helpers are independent and hold no state, so they can be called in any order.
 */
using System.Runtime.InteropServices;

namespace Tizen.TV.HaloBinder
{
	internal class EventHandlerInterop
	{
		/**
		* Native Interfaces
		*/

		[DllImport(Library.Name, EntryPoint = "clutter_event_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint native_event_type(BaseHandle event_handle);

		[DllImport(Library.Name, EntryPoint = "clutter_event_get_key_symbol", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint native_event_get_key_symbol(BaseHandle event_handle);

		[DllImport(Library.Name, EntryPoint = "clutter_event_get_key_device_value", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint native_event_get_key_device_value(BaseHandle event_handle);

		[DllImport(Library.Name, EntryPoint = "clutter_event_get_device_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern int native_event_get_device_id(BaseHandle event_handle);

		/// <summary>
		/// Both coordinates come back through out parameters, so the caller gets x and y from one
		/// native call.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_event_get_coords", CallingConvention = CallingConvention.Cdecl)]
		public static extern void native_event_get_coords(BaseHandle event_handle, out float x, out float y);

		[DllImport(Library.Name, EntryPoint = "clutter_event_get_button", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint native_event_get_button(BaseHandle event_handle);

		[DllImport(Library.Name, EntryPoint = "clutter_event_get_click_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint native_event_get_click_count(BaseHandle event_handle);

		/// <summary>
		/// The native return is read straight into NativeScrollDirection as its underlying integer,
		/// so that enum's members must keep the native numbering.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_event_get_scroll_direction", CallingConvention = CallingConvention.Cdecl)]
		public static extern NativeScrollDirection native_event_get_scroll_direction(BaseHandle event_handle);

		/// <summary>
		/// Key code and unicode values arrive as 16-bit unsigned numbers.
		/// </summary>
		[DllImport(Library.Name, EntryPoint = "clutter_event_get_key_code", CallingConvention = CallingConvention.Cdecl)]
		public static extern ushort native_event_get_key_code(BaseHandle event_handle);

		[DllImport(Library.Name, EntryPoint = "clutter_event_get_key_unicode", CallingConvention = CallingConvention.Cdecl)]
		public static extern ushort native_event_get_key_unicode(BaseHandle event_handle);

		/**
		* Native Implementations
		*/
		public static string getEventString(EventType eType)
		{
			// Stays null for any type without a case, such as EventType.NoType, so callers get
			// null rather than a signal name.
			string result = null;

			switch(eType)
			{
				case EventType.ButtonPress:
					result = "button-press-event";
					break;
				case EventType.ButtonRelease:
					result = "button-release-event";
					break;
				case EventType.Scroll:
					result = "scroll-event";
					break;
				case EventType.KeyPress:
					result = "key-press-event";
					break;
				case EventType.KeyRelease:
					result = "key-release-event";
					break;
				case EventType.Motion:
					result = "motion-event";
					break;
				case EventType.Enter:
					result = "enter-event";
					break;
				case EventType.Leave:
					result = "leave-event";
					break;
				case EventType.Capture:
					result = "captured-event";
					break;
				case EventType.KeyFocusIn:
					result = "key-focus-in";
					break;
				case EventType.KeyFocusOut:
					result = "key-focus-out";
					break;
			}

			return result;
		}

		/// <summary>
		/// Only eight native kinds are mapped; Capture, KeyFocusIn and KeyFocusOut are never
		/// produced here, even though getEventString has names for them.
		/// </summary>
		public static EventType getEventType(uint type)
		{
			EventType hType = EventType.NoType;

			// The cast relies on NativeEventType sharing the native numbering; a number with no
			// matching case leaves hType at NoType.
			switch((NativeEventType) type)
			{
				case NativeEventType.ButtonPress:
					hType = EventType.ButtonPress;
					break;
				case NativeEventType.ButtonRelease:
					hType = EventType.ButtonRelease;
					break;
				case NativeEventType.Scroll:
					hType = EventType.Scroll;
					break;
				case NativeEventType.KeyPress:
					hType = EventType.KeyPress;
					break;
				case NativeEventType.KeyRelease:
					hType = EventType.KeyRelease;
					break;
				case NativeEventType.Motion:
					hType = EventType.Motion;
					break;
				case NativeEventType.Enter:
					hType = EventType.Enter;
					break;
				case NativeEventType.Leave:
					hType = EventType.Leave;
					break;
			}

			return hType;
		}
	}
}
