/*
 * Declares event argument types carrying key, focus, property-change, pin and toggle data, an
 * Event base with a type name and receiver, and a process-wide EventManager. The internal
 * KeyEventArgs constructors turn a HaloBinder event type into Press or Release and throw for any
 * other type. EventManager.Instance returns null until CreateEventManager has run, and SendEvent
 * returns true for every event.
 */
using System;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
	public class Event
	{
		string eventType;
		View receiver;

		public Event()
		{
		}

		public string EventType
		{
			get
			{
				return eventType;
			}
			set
			{
				eventType = value;
			}
		}

		public View Receiver
		{
			get
			{
				return receiver;
			}

			private set
			{
				receiver = value;
			}
		}
	}

	public class KeyEventArgs : EventArgs
	{
		KeyCode code;
		KeyEventType type;
		MineTVKeyCode mineTVKeyValue;
		public KeyEventArgs()
		{
		}

		internal KeyEventArgs(EventType type, ushort hardwareKeyCode)
		{
			switch (type)
			{
			case EventType.KeyPress:
				Type = KeyEventType.Press;
				break;
			case EventType.KeyRelease:
				Type = KeyEventType.Release;
				break;
			default:
				throw new Exception("Do not support other event type, except KeyPress and KeyRelease");
			}
			// Enum.IsDefined throws ArgumentException when the enum's underlying type differs from
			// ushort. For an undefined code only a log line is written, MineTVKeyValue keeps its
			// default, and Value is never set by this constructor.
			if (Enum.IsDefined(typeof(MineTVKeyCode), hardwareKeyCode))
			{
				MineTVKeyValue = (MineTVKeyCode)Enum.ToObject(typeof(MineTVKeyCode), hardwareKeyCode);
			}
			else
			{
				Console.WriteLine("MineTV Key not defined");
			}
		}

		internal KeyEventArgs(EventType type, HaloBinder.KeyCode code)
		{
			switch (type)
			{
				case EventType.KeyPress:
					Type = KeyEventType.Press;
					break;
				case EventType.KeyRelease:
					Type = KeyEventType.Release;
					break;
				default:
					throw new Exception("Do not support other event type, except KeyPress and KeyRelease");
			}
			// This constructor fills Value only; MineTVKeyValue keeps its default.
			Value = code;
		}

		public KeyCode Value
		{
			get
			{
				return code;
			}
			set
			{
				code = value;
			}
		}

		public KeyEventType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		public MineTVKeyCode MineTVKeyValue
		{
			get
			{
				return mineTVKeyValue;
			}
			set
			{
				mineTVKeyValue = value;
			}
		}
	}

	public class UserEventArgs : EventArgs
	{
		public UserEventArgs()
		{
		}
	}

	public class UserEvent : Event
	{
		UserEventArgs data;

		public UserEvent()
		{
		}

		public UserEventArgs Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}
	}

	public class FocusEventArgs : EventArgs
	{
		FocusType focusType;

		public FocusEventArgs()
		{
		}

		public FocusType FocusType
		{
			get
			{
				return focusType;
			}
			set
			{
				focusType = value;
			}
		}
	}

	public class PropertyChangedEventArgs : EventArgs
	{
		string property;

		object originalValue;

		object newValue;

		/// <summary>
		/// The values are fixed after construction; EdenFocus switches on Property, for example
		/// "Size".
		/// </summary>
		public PropertyChangedEventArgs(string property, object originalValue, object value)
		{
			Property = property;
			OriginalValue = originalValue;
			NewValue = value;
		}

		public string Property
		{
			get
			{
				return property;
			}

			private set
			{
				property = value;
			}
		}

		public object OriginalValue
		{
			get
			{
				return originalValue;
			}

			private set
			{
				originalValue = value;
			}
		}

		public object NewValue
		{
			get
			{
				return newValue;
			}

			private set
			{
				newValue = value;
			}
		}
	}

	public class PinFieldEventArgs : EventArgs
	{
		public int[] pinNumbers;
		public PinFieldEventArgs()
		{
		}
	}

	public class PinPopupEventArgs : EventArgs
	{
		public bool isPinValid = false;
		public PinPopupEventArgs()
		{
		}
	}

	public class ToggleFinishEventArgs : EventArgs
	{
		public Animation.StopEventArgs animationStoppedEventArgs;
		public int toggleIndex;
		public ToggleFinishEventArgs()
		{
		}
	}

	public class EventManager
	{
		static EventManager manager = null;
		internal EventManager()
		{
		}

		public static EventManager Instance()
		{
			return manager;
		}

		public bool SendEvent(Event evt)
		{
			return true;
		}

		/// <summary>
		/// Repeated calls keep the first instance.
		/// </summary>
		internal static void CreateEventManager()
		{
			if (manager == null)
			{
				manager = new EventManager();
			}
		}
	}
}
