/*
 * Builds a TV popup panel: a RelativeLayout holding a title area, a message area, a custom view
 * and a button row, all sized from a per-style attribute table. The constructor looks up that
 * table, falls back to the white-bottom style when the lookup returns null, and creates the four
 * child areas. Title and message text are created lazily by their setters, and those setters are
 * ignored once a caller-supplied view replaces the area. The panel's size and child placement are
 * computed only in UpdateLayout, from whatever sizes the children have when it runs. Enlarge and
 * high-contrast toggles push refreshed attributes into existing content, and focus and clicks are
 * turned into speech and ClickCallbacks events.
 */
using System;
using System.Collections.Generic;

namespace Tizen.TV.Halo
{
    internal class PopupBuilder : IDisposable
    {
        /// <summary>
        /// Style-dependent sizes and style names. One instance is held in attr, and SetButton and
        /// setEnlargeButton write computed values into its ButtonLayoutMargin Left and Right.
        /// </summary>
        public class Attributes
        {
            public string TitleTextStyle;
            public Size TitleLayoutSize;

            public string MessageTextStyle;
            public Size MessageLayoutSize;
            public Margin MessageLayoutMargin;

            public string ButtonStyle;
            public Size ButtonSize;
            public int ButtonSpacing;
            public Size ButtonLayoutSize;
            public Margin ButtonLayoutMargin;
        }

        /// <summary>
        /// Raised by buttonClickEventHandler with the clicked button's position in buttonList and
        /// its text. Dispose detaches every subscriber.
        /// </summary>
        public event EventHandler<Popup.PopupEventArgs> ClickCallbacks;

        public PopupBuilder(string styleName, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            style = styleName;
            enableEnlarge = enlargeEnabled;
            enableHighContrast = highContrastEnabled;

            // GetAttribute returns null for every style except one, so an unknown name is silently
            // replaced. The style field is overwritten as well, so SetEnlarge later refetches the
            // recognised style rather than the unknown one.
            attr = GetAttribute(styleName, enableEnlarge, enableHighContrast);
            if (attr == null)
            {
                attr = GetAttribute("C_PopupBasic_WhiteBottom", enableEnlarge, enableHighContrast);
                style = "C_PopupBasic_WhiteBottom";
            }

            buttonList = new List<Button>();
            titleLayout = new ContentRelativeLayout();
            messageLayout = new ContentRelativeLayout();
            customeView = new View();
            buttonLayout = new FlowLayout();
            panelLayout = new RelativeLayout();
            // All four areas are added up front, even before they have content, so UpdateLayout
            // can size and place each of them without null checks.
            panelLayout.Add(titleLayout);
            panelLayout.Add(messageLayout);
            panelLayout.Add(customeView);
            panelLayout.Add(buttonLayout);

            customTitleEnabled = false;
            customeMessageEnabled = false;
            // When focus enters the panel, focusEventHandler builds the speech text and passes
            // focus on to the first button.
            panelLayout.FocusEvent += focusEventHandler;
        }


        /// <summary>
        /// Dispose(false) only sets IsDisposed, so no child views are touched from the finalizer.
        /// </summary>
        ~PopupBuilder()
        {
            Dispose(false);
        }

        public RelativeLayout GetView()
        {
            return panelLayout;
        }

        public void SetTitleView(ContentRelativeLayout v)
        {
            // Only the layout the builder created is disposed, and that is the one replaced on the
            // first call. A layout passed in by an earlier call is removed but left alive.
            // titleText is detached but kept, and Dispose still disposes it. Once
            // customTitleEnabled is set, the title setters return early.
            bool ownsTitleLayout = !customTitleEnabled;
            customTitleEnabled = true;
            if (titleLayout != null)
            {
                if (titleText != null)
                {
                    titleLayout.RemoveContent(titleText);
                }
                panelLayout.Remove(titleLayout);
                if (ownsTitleLayout)
                {
                    titleLayout.Dispose();
                }
            }
            titleLayout = v;
            panelLayout.Add(titleLayout);
        }

        public void SetMessageView(ContentRelativeLayout v)
        {
            // Same ownership rule as SetTitleView: only the builder's own message layout is
            // disposed, and messageText is kept for Dispose.
            bool ownsMessageLayout = !customeMessageEnabled;
            customeMessageEnabled = true;
            if (messageLayout != null)
            {
                if (messageText != null)
                {
                    messageLayout.RemoveContent(messageText);
                }
                panelLayout.Remove(messageLayout);
                if (ownsMessageLayout)
                {
                    messageLayout.Dispose();
                }
            }
            messageLayout = v;
            panelLayout.Add(messageLayout);
        }

        /// <summary>
        /// The previous custom view is removed from the panel but not disposed. UpdateLayout reads
        /// customeView.W, so a view must be present when it runs.
        /// </summary>
        public void SetCustomView(View v)
        {
            if (customeView != null)
            {
                panelLayout.Remove(customeView);
            }
            customeView = v;
            panelLayout.Add(customeView);
        }

        /// <summary>
        /// The first call creates the title text and sizes titleLayout from attr. Later calls only
        /// change the text.
        /// </summary>
        public void SetTitleText(string title)
        {
            if (customTitleEnabled)
            {
                return;
            }

            if (titleText == null)
            {
                createTitleView();
            }
            titleText.Text = title;
        }

        public void SetTitleFontSize(int size)
        {
            if (customTitleEnabled)
            {
                return;
            }

            if (titleText == null)
            {
                createTitleView();
            }
            titleText.Layout.FontSize = size;
        }

        public void SetTitleFontColor(Color color)
        {
            if (customTitleEnabled)
            {
                return;
            }

            if (titleText == null)
            {
                createTitleView();
            }
            titleText.TextColor = color;
        }

        /// <summary>
        /// Text width is the layout width minus its left and right margins. Height is raised to a
        /// floor of 158 when enlarged, or 132 otherwise. If the text is taller than the layout's
        /// inner height, the layout grows to fit it; otherwise it returns to the style size. For
        /// example, with a 182-high layout and vertical margins summing to 60, only 122 is
        /// available, so the 132 floor alone makes the layout 192 high.
        /// </summary>
        private void relayoutMessageView(Attributes attr)
        {
            messageText.W = attr.MessageLayoutSize.W - (attr.MessageLayoutMargin.Left + attr.MessageLayoutMargin.Right);

            if (enableEnlarge)
            {
                if (messageText.H < 158)
                {
                    messageText.H = 158;
                }
            }
            else
            {
                if (messageText.H < 132)
                {
                    messageText.H = 132;
                }
            }

            if (messageText.H > attr.MessageLayoutSize.H - attr.MessageLayoutMargin.Top - attr.MessageLayoutMargin.Bottom)
            {
                messageLayout.Size = new Size(attr.MessageLayoutSize.W, messageText.H + attr.MessageLayoutMargin.Top + attr.MessageLayoutMargin.Bottom);
            }
            else
            {
                messageLayout.Size = attr.MessageLayoutSize;
            }
        }

        /// <summary>
        /// Relayout follows the text change because AutoFitHeight lets the new text change
        /// messageText.H.
        /// </summary>
        public void SetMessageText(string message)
        {
            if (customeMessageEnabled)
            {
                return;
            }

            if (messageText == null)
            {
                createMessageView();
            }
            messageText.Text = message;

            relayoutMessageView(attr);
        }

        /// <summary>
        /// Changes the font only; the message area is not resized here.
        /// </summary>
        public void SetMessageFontSize(int size)
        {
            if (customeMessageEnabled)
            {
                return;
            }

            if (messageText == null)
            {
                createMessageView();
            }
            messageText.Layout.FontSize = size;
        }

        public void SetMessageFontColor(Color color)
        {
            if (customeMessageEnabled)
            {
                return;
            }

            if (messageText == null)
            {
                createMessageView();
            }
            messageText.TextColor = color;
        }

        public void SetMessageHAlignment(HAlignment align)
        {
            if (customeMessageEnabled)
            {
                return;
            }

            if (messageText == null)
            {
                createMessageView();
            }
            // The alignment set here survives later attribute refreshes, because
            // initializeMessageText copies it from the existing messageText.
            messageText.HAlignment = align;
        }

        public void SetMessageVAlignment(VAlignment align)
        {
            if (customeMessageEnabled)
            {
                return;
            }

            if (messageText == null)
            {
                createMessageView();
            }
            messageText.VAlignment = align;
        }

        /// <summary>
        /// Rebuilds the row from scratch: old buttons are disposed first, and at most
        /// maxButtonCount buttons are made, so extra texts are ignored. An empty array leaves no
        /// buttons, and a null array makes the foreach throw.
        /// </summary>
        public void SetButton(string[] buttonTexts)
        {
            int margin = 0;
            clearButtonList();
            buttonLayout.Spacing = attr.ButtonSpacing;
            foreach (string text in buttonTexts)
            {
                Button button = new Button(attr.ButtonStyle);
                button.Size = attr.ButtonSize;
                button.ButtonText = text;
                button.ClickEvent += buttonClickEventHandler;
                button.FocusEvent += buttonFocusEventHandler;
                buttonList.Add(button);
                buttonLayout.Add(button);
                if (buttonList.Count == maxButtonCount)
                {
                    break;
                }
            }

            // Links neighbouring buttons so left and right navigation moves between them. The
            // outer ends get no link.
            for (int i = 1; i < buttonList.Count; i++)
            {
                buttonList[i - 1].TabViews.Right = buttonList[i];
                buttonList[i].TabViews.Left = buttonList[i - 1];
            }

            // Centres the buttons inside the row, with the spacing subtracted once. Default style
            // with two buttons: (918 − 2·414 − 10) / 2 = 40; with one button: (918 − 414 − 10) / 2
            // = 247 after integer truncation. Enlarged with two buttons: (1100 − 2·496 − 12) / 2 =
            // 48.
            margin = (attr.ButtonLayoutSize.W - buttonList.Count * attr.ButtonSize.W - attr.ButtonSpacing) / 2;
            attr.ButtonLayoutMargin.Left = margin;
            attr.ButtonLayoutMargin.Right = margin;

            buttonLayout.Size = attr.ButtonLayoutSize;
            buttonLayout.Margin = attr.ButtonLayoutMargin;
        }

        /// <summary>
        /// Panel width is the widest child and panel height is the sum of all four children. The
        /// title is pinned to the top, the buttons to the bottom, the message anchored to the
        /// title, and the custom view anchored to the button row.
        /// </summary>
        public void UpdateLayout()
        {
            int w = Math.Max(Math.Max(Math.Max(titleLayout.W, messageLayout.W), customeView.W), buttonLayout.W);
            int h = titleLayout.H + messageLayout.H + customeView.H + buttonLayout.H;

            panelLayout.W = w;
            panelLayout.H = h;

            // One param instance is passed to all four SetParams calls, with its fields
            // overwritten between them. The relative fields are set only before the last two
            // calls.
            RelativeLayout.LayoutParams param = new RelativeLayout.LayoutParams();

            param.HorizontalAlignment = LayoutAlignment.Center;
            param.VerticalAlignment = LayoutAlignment.Start;
            panelLayout.SetParams(titleLayout, param);

            param.HorizontalAlignment = LayoutAlignment.Center;
            param.VerticalAlignment = LayoutAlignment.End;
            panelLayout.SetParams(buttonLayout, param);

            param.HorizontalAlignment = LayoutAlignment.Center;
            param.VerticalAlignment = LayoutAlignment.Start;
            param.RelativeAlign = 5;
            param.RelativePosition = 1;
            param.RelativeSibling = titleLayout;
            panelLayout.SetParams(messageLayout, param);

            param.HorizontalAlignment = LayoutAlignment.Center;
            param.VerticalAlignment = LayoutAlignment.Start;
            param.RelativeAlign = 5;
            param.RelativePosition = 0;
            param.RelativeSibling = buttonLayout;
            panelLayout.SetParams(customeView, param);
        }

        /// <summary>
        /// Does nothing if the flag is unchanged. attr is refetched, which discards the button
        /// margins SetButton computed; setEnlargeButton recomputes them. enableEnlarge is assigned
        /// before the helpers run because they read the field, not their enable argument.
        /// </summary>
        public void SetEnlarge(bool enable)
        {
            if (enableEnlarge == enable)
            {
                return;
            }
            enableEnlarge = enable;
            attr = GetAttribute(style, enableEnlarge);

            setEnlargeTitle(attr, enableEnlarge);
            setEnlargeMessage(attr, enableEnlarge);
            setEnlargeButton(attr, enableEnlarge);
        }

        /// <summary>
        /// attr is not refetched here, because GetAttribute's result does not depend on high
        /// contrast. Only the buttons and the text contents are refreshed. The message is relaid
        /// out because new text attributes can change its height.
        /// </summary>
        public void SetHighContrast(bool enable)
        {
            if (enableHighContrast == enable)
            {
                return;
            }

            enableHighContrast = enable;
            if (buttonList.Count != 0)
            {
                foreach (Button btn in buttonList)
                {
                    btn.SetHighContrast(enableHighContrast);
                }
            }

            if (titleText != null)
            {
                TextContent.Attributes titleAttribute = Style.Instance.GetContentAttribute(attr.TitleTextStyle, null, enableEnlarge, enableHighContrast) as TextContent.Attributes;
                titleText.UpdateAttrs(titleAttribute);
            }
            if (messageText != null)
            {
                TextContent.Attributes messageAttribute = initializeMessageText();
                messageText.UpdateAttrs(messageAttribute);
                relayoutMessageView(attr);
            }
        }

        /// <summary>
        /// TTSText is rebuilt on every focus-in, whether or not autoTTS is on. It is the title text
        /// followed directly by the message text, with no separator, and a missing text counts as
        /// empty.
        /// </summary>
        private void focusEventHandler(object sender, FocusEventArgs e)
        {
            if (e.FocusType == FocusType.In)
            {
                TTSText = (titleText == null ? "" : titleText.Text) + (messageText == null ? "" : messageText.Text);
                if (autoTTS)
                {
                    TTS.Instance.Play(TTSText, TTS.PlayMode.StopAndGo);
                }

                if (buttonList.Count > 0)
                {
                    buttonList[0].SetFocus();
                }
            }
        }

        /// <summary>
        /// Ignores sender and scans the whole list, speaking and raising every button that reports
        /// focus.
        /// </summary>
        private void buttonFocusEventHandler(object sender, FocusEventArgs e)
        {
            foreach (Button btn in buttonList)
            {
                if (btn.IsFocused)
                {
                    if (autoTTS)
                    {
                        TTS.Instance.Play(btn.TTSText, TTS.PlayMode.StopAndGo);
                    }
                    btn.Raise();
                }
            }
        }

        /// <summary>
        /// Finds the index by reference comparison. A click from a button that is not in buttonList
        /// raises nothing.
        /// </summary>
        private void buttonClickEventHandler(object sender, KeyEventArgs e)
        {
            Button b = sender as Button;
            for (int i = 0; i < buttonList.Count; i++)
            {
                if ((object)b == (object)buttonList[i])
                {
                    Popup.PopupEventArgs arg = new Popup.PopupEventArgs();
                    arg.ButtonIndex = i;
                    arg.ButtonText = b.ButtonText;
                    ClickCallbacks?.Invoke(this, arg);
                    break;
                }
            }
        }

        /// <summary>
        /// Only "C_PopupBasic_WhiteBottom" is recognised; any other name returns null.
        /// highContrastEnabled does not affect the result. The enlarged branch overrides the
        /// message and button values and sets the same title size as the normal branch.
        /// </summary>
        private Attributes GetAttribute(string style, bool enlargeEnabled = false, bool highContrastEnabled = false)
        {
            Attributes attr = new Attributes();
            switch (style)
            {
                case "C_PopupBasic_WhiteBottom":
                    attr.TitleTextStyle = "R_BLACKTEXT_HEADLINE2";
                    attr.TitleLayoutSize = new Size(918, 90);

                    attr.MessageTextStyle = "R_BLACKTEXT_BODY1";
                    attr.MessageLayoutSize = new Size(918, 182);
                    attr.MessageLayoutMargin = new Margin(30, 20, 40, 40);

                    attr.ButtonStyle = "C_BUTTONBASIC_WHITETEXT";
                    attr.ButtonSize = new Size(414, 84);
                    attr.ButtonSpacing = 10;
                    attr.ButtonLayoutSize = new Size(918, 120);
                    attr.ButtonLayoutMargin = new Margin(8, 28, 0, 0);

                    if (enlargeEnabled)
                    {
                        attr.TitleLayoutSize = new Size(918, 90);

                        attr.MessageLayoutSize = new Size(1100, 218);
                        attr.MessageLayoutMargin = new Margin(36, 24, 48, 48);

                        attr.ButtonSize = new Size(496, 100);
                        attr.ButtonSpacing = 12;
                        attr.ButtonLayoutSize = new Size(1100, 144);
                        attr.ButtonLayoutMargin = new Margin(10, 32, 0, 0);
                    }

                    break;

                default:
                    return null;
            }
            return attr;
        }

        /// <summary>
        /// The title layout size is set only at creation. Later size changes come from
        /// setEnlargeTitle.
        /// </summary>
        private void createTitleView()
        {
            if (titleText == null)
            {
                titleLayout.Size = attr.TitleLayoutSize;

                TextContent.Attributes titleAttribute = Style.Instance.GetContentAttribute(attr.TitleTextStyle, null, enableEnlarge, enableHighContrast) as TextContent.Attributes;
                titleText = new TextContent(titleAttribute);
                titleText.HAlignment = HAlignment.Center;
                titleText.VAlignment = VAlignment.Middle;
                titleText.AutoFitWidth = true;
                titleText.AutoFitHeight = true;

                titleLayout.AddContent(titleText);

                ContentRelativeLayout.LayoutParams param = new ContentRelativeLayout.LayoutParams();
                param.HorizontalAlignment = LayoutAlignment.Center;
                param.VerticalAlignment = LayoutAlignment.Center;
                titleLayout.SetParams(titleText, param);
            }
        }
        /// <summary>
        /// Every message attribute is made multi-line, word-wrapped and auto-fit in height.
        /// Alignment defaults to centre and middle on first creation. On a refresh it copies the
        /// current values, so a restyle does not reset alignment the caller chose.
        /// </summary>
        private TextContent.Attributes initializeMessageText()
        {
            TextContent.Attributes messageAttribute = Style.Instance.GetContentAttribute(attr.MessageTextStyle, null, enableEnlarge, enableHighContrast) as TextContent.Attributes;
            messageAttribute.layout.SingleLine = false;
            messageAttribute.layout.WrapMode = WrapMode.WordWrap;
            messageAttribute.AutoFitHeight = true;
            if (messageText == null)
            {
                messageAttribute.hAlignment = HAlignment.Center;
                messageAttribute.vAlignment = VAlignment.Middle;
            }
            else
            {
                messageAttribute.hAlignment = messageText.HAlignment;
                messageAttribute.vAlignment = messageText.VAlignment;
            }
            return messageAttribute;
        }
        /// <summary>
        /// Sets only the margin here. The message layout's size comes from relayoutMessageView,
        /// which SetMessageText calls after setting the text.
        /// </summary>
        private void createMessageView()
        {
            if (messageText == null)
            {
                TextContent.Attributes messageAttribute = initializeMessageText();
                messageText = new TextContent(messageAttribute);

                messageLayout.Margin = attr.MessageLayoutMargin;
                messageLayout.AddContent(messageText);

                ContentRelativeLayout.LayoutParams param = new ContentRelativeLayout.LayoutParams();
                param.HorizontalAlignment = LayoutAlignment.Center;
                param.VerticalAlignment = LayoutAlignment.Center;
                messageLayout.SetParams(messageText, param);
            }
        }

        /// <summary>
        /// Each button is unsubscribed before disposal so no handler fires for a disposed button.
        /// The null guard covers calls made before the constructor creates the list.
        /// </summary>
        private void clearButtonList()
        {
            if (buttonList == null)
            {
                return;
            }

            foreach (Button btn in buttonList)
            {
                buttonLayout.Remove(btn);
                btn.ClickEvent -= buttonClickEventHandler;
                btn.FocusEvent -= buttonFocusEventHandler;
                btn.Dispose();
            }
            buttonList.Clear();
        }

        /// <summary>
        /// Skipped for a caller-supplied title. Without created title text there is nothing to
        /// restyle, and createTitleView will use the new attr later.
        /// </summary>
        private void setEnlargeTitle(Attributes attr, bool enable)
        {
            if (customTitleEnabled)
            {
                return;
            }

            if (titleText != null)
            {
                TextContent.Attributes titleAttribute = Style.Instance.GetContentAttribute(attr.TitleTextStyle, null, enableEnlarge, enableHighContrast) as TextContent.Attributes;
                titleText.UpdateAttrs(titleAttribute);
                titleLayout.Size = attr.TitleLayoutSize;
            }
        }
        /// <summary>
        /// Reapplies the margin as well as the text attributes, because the enlarged style uses
        /// different margins, then recomputes the layout size.
        /// </summary>
        private void setEnlargeMessage(Attributes attr, bool enable)
        {
            if (customeMessageEnabled)
            {
                return;
            }

            if (messageText != null)
            {
                TextContent.Attributes messageAttribute = initializeMessageText();
                messageText.UpdateAttrs(messageAttribute);
                messageLayout.Margin = attr.MessageLayoutMargin;
                relayoutMessageView(attr);
            }
        }
        /// <summary>
        /// Mirrors the sizing part of SetButton for the existing buttons without recreating them,
        /// so handlers and focus links stay intact.
        /// </summary>
        private void setEnlargeButton(Attributes attr, bool enable)
        {
            if (buttonList.Count == 0)
            {
                return;
            }

            int margin = 0;
            buttonLayout.Spacing = attr.ButtonSpacing;
            foreach (Button btn in buttonList)
            {
                btn.Size = attr.ButtonSize;
                btn.SetEnlargeText(enable);
            }

            margin = (attr.ButtonLayoutSize.W - buttonList.Count * attr.ButtonSize.W - attr.ButtonSpacing) / 2;
            attr.ButtonLayoutMargin.Left = margin;
            attr.ButtonLayoutMargin.Right = margin;

            buttonLayout.Size = attr.ButtonLayoutSize;
            buttonLayout.Margin = attr.ButtonLayoutMargin;
        }

        public bool IsDisposed { get; private set; } = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its body once; later calls return at the IsDisposed check. On the disposing path it
        /// detaches handlers, then disposes the text contents, the current title and message
        /// layouts and the buttons, then the panel. The custom view is released but not disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                panelLayout.FocusEvent -= focusEventHandler;

                // Removing each delegate from the invocation list leaves the event with no
                // subscribers.
                if (ClickCallbacks != null)
                {
                    foreach (EventHandler<Popup.PopupEventArgs> d in ClickCallbacks.GetInvocationList())
                    {
                        ClickCallbacks -= d;
                    }
                }

                if (titleText != null)
                {
                    titleText.Dispose();
                }
                titleLayout.Dispose();

                if (messageText != null)
                {
                    messageText.Dispose();
                }
                messageLayout.Dispose();

                clearButtonList();
                buttonLayout.Dispose();

                customeView = null;

                panelLayout.Dispose();
            }
            IsDisposed = true;
        }




        /// <summary>
        /// Defaults to true. It gates speech in both focus handlers, while TTSText is still updated
        /// when it is false.
        /// </summary>
        public bool AutoTTS
        {
            get
            {
                return autoTTS;
            }
            set
            {
                autoTTS = value;
            }
        }

        /// <summary>
        /// Reads a null value as empty. focusEventHandler overwrites this on every focus-in, so a
        /// value set directly lasts only until then.
        /// </summary>
        public string TTSText
        {
            get
            {
                return ttsText == null ? "" : ttsText;
            }
            set
            {
                ttsText = value;
            }
        }








        /// <summary>
        /// Created in the constructor. Its index order is the ButtonIndex reported in
        /// ClickCallbacks.
        /// </summary>
        private List<Button> buttonList = null;
        /// <summary>
        /// Upper bound used by SetButton; extra texts beyond this count are dropped.
        /// </summary>
        private int maxButtonCount = 2;
        private string style;
        /// <summary>
        /// Replaced by SetEnlarge, and its button margins are mutated in place by the button sizing
        /// code.
        /// </summary>
        private Attributes attr;
        private RelativeLayout panelLayout;
        private ContentRelativeLayout titleLayout;
        private TextContent titleText;
        private ContentRelativeLayout messageLayout;
        private TextContent messageText;
        private View customeView;
        private FlowLayout buttonLayout;
        /// <summary>
        /// Set permanently by SetTitleView and SetMessageView. After that, the built-in text
        /// setters and the enlarge refresh skip that area.
        /// </summary>
        private bool customTitleEnabled;
        private bool customeMessageEnabled;
        private bool enableEnlarge;
        private bool enableHighContrast;
        private bool autoTTS = true;
        private string ttsText = null;


    }
}
