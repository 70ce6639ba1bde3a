/*
 * Text actor that forwards the native insert-text and delete-text signals as TextInserted and
 * TextDeleted. Each event passes the whole current text, read back from the actor and converted
 * from UTF-8, rather than the changed part. The signal ids also act as connection flags. The
 * handle may own a scroll handle, which it disposes on release.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    //Handle for event handling of Text
    class TextHandle : ActorHandle
    {
        /// <summary>
        /// Kept in fields so the delegates stay reachable while they are connected to native
        /// signals.
        /// </summary>
        private readonly NativeTextInsertCallback nativeTextInserted;
        private readonly NativeTextDeleteCallback nativeTextDeleted;

        internal event ManagedTextInsertCallback TextInserted;
        internal event ManagedTextInsertCallback TextDeleted;

        private uint textInsertEventId = 0;
        private uint textDeleteEventId = 0;
        private BaseHandle scrollHandle;

        public TextHandle(IntPtr cPtr):base(cPtr)
        {
            nativeTextInserted = NativeInsertText;
            nativeTextDeleted = NativeDeleteText;

            scrollHandle = null;
        }

        private void NativeInsertText(IntPtr obj, IntPtr nText, Int32 newTextLen, IntPtr pos, IntPtr data)
        {
            // nText, newTextLen and pos are not used; the text after the change is read in full.
            string text = Utility.ConvertToUTF8(TextInterop.native_text_get_text(this));
            if (TextInserted != null)
                TextInserted(text);
        }

        /// <summary>
        /// startPos and endPos are likewise ignored.
        /// </summary>
        private void NativeDeleteText(IntPtr obj, Int32 startPos, Int32 endPos, IntPtr data) {
            string text = Utility.ConvertToUTF8(TextInterop.native_text_get_text(this));
            if (TextDeleted != null)
                TextDeleted(text);
        }

        internal void RegisterToNativeText()
        {
            // Each signal connects only while its id is zero, so calling this twice does not add a
            // second handler.
            if(textInsertEventId == 0)
            {
                textInsertEventId = TextInterop.native_textInsert_signal(this, "insert-text", nativeTextInserted, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            }

            if (textDeleteEventId == 0)
            {
                textDeleteEventId = TextInterop.native_textDelete_signal(this, "delete-text", nativeTextDeleted, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            }
        }

        internal void DeregisterFromNativeText()
        {
            if (textInsertEventId != 0)
            {
                GlibInterop.native_g_signal_handler_disconnect(this, textInsertEventId);
                // Resetting the id to zero lets a later RegisterToNativeText connect again.
                textInsertEventId = 0;
            }
            if (textDeleteEventId != 0)
            {
                GlibInterop.native_g_signal_handler_disconnect(this, textDeleteEventId);
                textDeleteEventId = 0;
            }
        }

        /// <summary>
        /// TextScrollHandle's release calls this with null to drop the link back to itself.
        /// </summary>
        internal void SetScrollHandle(BaseHandle handle)
        {
            scrollHandle = handle;
        }

        protected override bool ReleaseHandle()
        {
            if (textInsertEventId != 0)
            {
                // Disconnects through the raw handle field and zeroes each id.
                GlibInterop.native_g_signal_handler_disconnect(handle, textInsertEventId);
                textInsertEventId = 0;
            }
            if (textDeleteEventId != 0)
            {
                GlibInterop.native_g_signal_handler_disconnect(handle, textDeleteEventId);
                textDeleteEventId = 0;
            }

            // If the scroll handle is a TextScrollHandle, its release calls SetScrollHandle(null)
            // on this text handle; nulling the field here as well leaves it empty either way.
            if (scrollHandle != null)
            {
                scrollHandle.Dispose();
                scrollHandle = null;
            }

            base.ReleaseHandle();
            return true;
        }
    }
}
