/*
 * Builds a PIN-entry popup as a vertical flow of three stacked containers: a title, a content area
 * holding one or two areas that each pair a message with a PIN field, and a bottom button area.
 * SetAttribute drives construction in a fixed order (containers, title, content, button, then
 * layout), and each step fills the fields that later steps read. When a PIN field reports it is
 * complete, EnterCompleteHandler validates the entry and raises CompareCompleteEvent with the
 * result. With one field the entry is checked against a stored PIN; with two fields the second
 * entry must match the first.
 */
using System.Collections.Generic;
using System.Linq;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// create popup with pin field
    /// </summary>
    public class PinPopup : FlowLayout
    {
        /// <summary>
        /// Every member is optional: a null sub-attribute means the matching title, message, PIN
        /// field or button is not created.
        /// </summary>
        public class Attributes : View.Attributes
        {
            public ImageContent.Attributes TitleBackgroundAttribute = null;
            public TextContent.Attributes TitleAttribute = null;

            public TextContent.Attributes NotificationMessageAttribute = null;

            public PinField.Attributes PinFieldAttribute = null;

            public Button.Attributes ButtonAttribute = null;

            public Margin ContentAreaPadding = null;
            public Margin ButtonAreaPadding = null;

            /// <summary>
            /// Spacing in pixels between a message and its PIN field inside one pin area.
            /// </summary>
            public int NotificationMessageToPinGap = 0;
            /// <summary>
            /// Spacing between stacked pin areas when PinAreaCount is 2.
            /// </summary>
            public int PinAreaGap = 0;

            /// <summary>
            /// CreateContent builds pin areas only for 1 or 2; any other value leaves the content
            /// area empty.
            /// </summary>
            public int PinAreaCount = 1;
        }

        private ContentFixedLayout titleContainer = null;
		private FlowLayout contentContainer = null;
		private FixedLayout buttonContainer = null;
		/// <summary>
		/// Index 0 and 1 follow pin-area creation order, which the FirstNotiMessage and
		/// SecondNotiMessage setters rely on.
		/// </summary>
		private List<TextContent> notiMsgs = new List<TextContent>();
		/// <summary>
		/// The field count decides how EnterCompleteHandler validates: 1 compares with the stored
		/// PIN, 2 compares the fields with each other.
		/// </summary>
		private List<PinField> pinFields = new List<PinField>();

		/// <summary>
		/// Keeps each pin-area FlowLayout so CreateContent can give every area the same centred
		/// layout params after all of them are built.
		/// </summary>
		private List<View> notiPinAreas = new List<View>();

        private ImageContent titleBG = null;
        private TextContent title = null;

        private Button cancel = null;

        /// <summary>
        /// Filled by GetVconfPin just before a single-field comparison.
        /// </summary>
        private int[] vconfPin = null;
        
        /// <summary>
        /// constructor for general popup
        /// </summary>
        public PinPopup()
        {
            HaloLogger.Log("[------ enter into PinPopup default constructor ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
        }

        /// <summary>
        /// constructor for popup set with style (image resource path) and texts
        /// </summary>
        /// <param name="style"> to set attribute </param>
        /// 
        public PinPopup(string style)
        {
            HaloLogger.Log("[------ enter into PinPopup constructor with style parameter ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // A style that does not resolve to PinPopup.Attributes gives null from the "as" cast,
            // and that null is passed straight to SetAttribute.
            PinPopup.Attributes attr = Style.Instance.GetAttribute(style, false, false) as PinPopup.Attributes;
            SetAttribute(attr);
        }

        /// <summary>
        /// constructor for popup set with attribute
        /// </summary>
        /// <param name ="attr"> to set attribute </param> 
        public PinPopup(PinPopup.Attributes attr)
        {
            HaloLogger.Log("[------ enter into PinPopup constructor with attribute parameter ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            if (attr != null)
            {
                SetAttribute(attr);
            }
        }

		/// <summary>
		/// Setting this is silently ignored when no message was created, for example when
		/// NotificationMessageAttribute was null.
		/// </summary>
		public string FirstNotiMessage {
			set {
				if (notiMsgs.Count > 0)
					notiMsgs[0].Text = value;
			}
		}

		/// <summary>
		/// Needs PinAreaCount of 2 and a message attribute; otherwise no second message exists and
		/// the value is dropped.
		/// </summary>
		public string SecondNotiMessage {
			set {
				if (notiMsgs.Count > 1)
					notiMsgs[1].Text = value;
			}
		}
        /// <summary>
        /// set popup appearance by attribute pamameter
        /// </summary>
        /// <param name="attr"> to set attribute </param>
        public void SetAttribute(PinPopup.Attributes attr)
        {
            HaloLogger.Log("[------ enter into PinPopup SetAttribute ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // Only non-null base attributes overwrite the popup's size, position and colour, so
            // unset ones keep their current values.
            if (attr.Size != null) this.Size = attr.Size;
            if (attr.Position != null) this.Position = attr.Position;
            if (attr.Color != null) this.Color = attr.Color;

            this.StateFocusEnable = true;

            // The order matters: CreateButton derives the button area height from the popup, title
            // and content heights, and links focus to the first PIN field, so title and content
            // must exist first.
            this.CreateContainers();
            this.CreateTitle(attr);
            this.CreateContent(attr);
            this.CreateButton(attr);
            this.SetLayout();
        }

        /// <summary>
        /// set focus to poup. in this case, first pin field gets focus
        /// </summary>
        public void SetFocus()
        {
            HaloLogger.Log("[------ enter into PinPopup SetFocus ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // Focus goes to the popup and then to the first PIN field if there is one, so key
            // input lands in the PIN boxes.
            base.SetFocus();
            if (pinFields.Count > 0)
                pinFields[0].SetFocus();
        }

        public void UpdateAttrs(Attributes attr)
		{
            HaloLogger.Log("[------ enter into PinPopup UpdateAttrs ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            // Only the title background, title and button are refreshed; messages and PIN fields
            // keep the attributes they were built with.
            base.UpdateAttrs(attr);

			if (attr.TitleBackgroundAttribute != null && titleBG != null) titleBG.UpdateAttrs(attr.TitleBackgroundAttribute);
			if (attr.TitleAttribute != null && title != null) title.UpdateAttrs(attr.TitleAttribute);
			if (attr.ButtonAttribute != null && cancel != null) cancel.UpdateAttrs(attr.ButtonAttribute);
		}

		// Event created to let another Panel class use the event by adding method
		private PinPopup.CompareComplete compareCompleteHandler = null;

		/// <summary>
		/// Subscribers get the popup and a PinPopupEventArgs whose isPinValid carries the
		/// comparison result.
		/// </summary>
		public event CompareComplete CompareCompleteEvent { add { this.compareCompleteHandler += value; } remove { this.compareCompleteHandler -= value; } }

        private void CreateContainers()
        {
            titleContainer = new ContentFixedLayout();
            contentContainer = new FlowLayout();
            buttonContainer = new FixedLayout();
        }

        /// <summary>
        /// create and add title objects to the title container of popup
        /// </summary>
        /// <param name="attr"> to set attribute </param>
        private void CreateTitle(PinPopup.Attributes attr)
        {
            HaloLogger.Log("[------ enter into PinPopup CreateTitle ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            if (attr.TitleBackgroundAttribute != null)
            {
                titleBG = new ImageContent(attr.TitleBackgroundAttribute);
				titleBG.FillMode = ImageContent.FillModes.ResizeFill;
                titleContainer.AddContent(titleBG);
            }

            if (attr.TitleAttribute != null)
            {
                title = new TextContent(attr.TitleAttribute);
                title.HAlignment = HAlignment.Center;
                title.VAlignment = VAlignment.Middle;
                title.Ellipsis = true;
                titleContainer.AddContent(title);
            }
            FixedLayout.LayoutParams titleParams = new FixedLayout.LayoutParams();
            titleParams.HorizontalAlignment = LayoutAlignment.Center;
            titleParams.VerticalAlignment = LayoutAlignment.Center;
            // Both title parts are centred on top of each other in the same container, with the
            // text over the background image.
            titleContainer.SetParams(titleBG, titleParams);
            titleContainer.SetParams(title, titleParams);
        }

		/// <summary>
        /// add notification message objects to the pin container
        /// </summary>
        /// <param name="attr"> to set attribute </param>
		private void CreatePinArea(PinPopup.Attributes attr)
		{
            HaloLogger.Log("[------ enter into PinPopup CreatePinArea ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);

			// Each pin area is a vertical flow: message container on top, PIN field below,
			// separated by NotificationMessageToPinGap.
			FlowLayout pinArea = new FlowLayout();

			TextContent notiMsg = null;
			PinField pinField = null;
			ContentFixedLayout notiAreaCtx = null;

            if (attr.NotificationMessageAttribute != null) 
			{
				notiMsg = new TextContent(attr.NotificationMessageAttribute);
                notiMsg.HAlignment = HAlignment.Center;
                notiMsg.VAlignment = VAlignment.Middle;
                notiMsg.Ellipsis = true;
				notiAreaCtx = new ContentFixedLayout();
				notiAreaCtx.AddContent(notiMsg);
				pinArea.Add(notiAreaCtx);
				notiMsgs.Add(notiMsg);
            }

            if (attr.PinFieldAttribute != null) 
			{
				pinField = new PinField(attr.PinFieldAttribute);
				pinFields.Add(pinField);
				pinArea.Add(pinField);
				// Every PIN field reports completion to the same handler, which tells the fields
				// apart by their count and by which one has focus.
				pinField.EnterCompleteEvent += EnterCompleteHandler;
            }

            pinArea.Wrap = FlowLayout.WrapType.Wrap;
            pinArea.Spacing = attr.NotificationMessageToPinGap;
            pinArea.LayoutDirection = AlignmentDirection.Vertical;
            // FillStyle.Max is set on the pin area and also on the content container and the popup
            // itself.
            pinArea.ItemFillStyle = FlowLayout.FillStyle.Max;

            FlowLayout.LayoutParams pinAreaParams = new FlowLayout.LayoutParams();
            pinAreaParams.HorizontalAlignment = LayoutAlignment.Center;
            pinArea.SetParams(notiAreaCtx, pinAreaParams);
            pinArea.SetParams(pinField, pinAreaParams);


            // The area goes both into the visible content container and into notiPinAreas for the
            // later params loop.
            contentContainer.Add(pinArea);

			notiPinAreas.Add(pinArea);
		}

        /// <summary>
        /// create and add pin area to contant container of popup
        /// </summary>
        /// <param name="attr"> to set attribute </param>
        private void CreateContent(PinPopup.Attributes attr)
        {
            HaloLogger.Log("[------ enter into PinPopup CreateContent ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
			// A count outside 1..2 returns before any padding or layout is applied, so the content
			// container stays empty and unstyled.
			if (attr.PinAreaCount <= 0 || attr.PinAreaCount > 2)
				return;

			// Each pass builds its area from the same attributes, so both PIN fields get the same
			// box count; the two-field comparison relies on this.
			for(int i = 0; i < attr.PinAreaCount; i++)
                CreatePinArea(attr);

            if (attr.ContentAreaPadding != null)
                contentContainer.Margin = attr.ContentAreaPadding;
			
			contentContainer.ItemFillStyle = FlowLayout.FillStyle.Max;
			contentContainer.HorizontalWrapContent = true;
			contentContainer.VerticalWrapContent = true;
            contentContainer.LayoutDirection = AlignmentDirection.Vertical;
            contentContainer.Spacing = attr.PinAreaGap;

            FlowLayout.LayoutParams contentParams = new FlowLayout.LayoutParams();
            contentParams.HorizontalAlignment = LayoutAlignment.Center;
			// Params are applied after the loop, once every area has been added to the container.
			for (int i = 0; i < notiPinAreas.Count; ++i)
				contentContainer.SetParams(notiPinAreas[i], contentParams);
        }

        /// <summary>
        /// create and add button to button container of popup
        /// </summary>
        /// <param name="attr"> to set attribute </param>
        private void CreateButton(PinPopup.Attributes attr)
        {
            HaloLogger.Log("[------ enter into PinPopup CreateButton ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            if (attr.ButtonAttribute != null) 
			{
				cancel = new Button(attr.ButtonAttribute);
                buttonContainer.Add(cancel);
				// Pressing Down from the first PIN field moves to the cancel button and Up moves
				// back; a second field, if present, is not linked.
				if (pinFields.Count > 0) 
				{
					pinFields[0].TabViews.Down = cancel;
					cancel.TabViews.Up = pinFields[0];
				}
            }
            // The button area takes the popup's remaining height. For example, a 600-pixel popup
            // with a 100-pixel title and a 350-pixel content area leaves 150.
            buttonContainer.H = this.H - titleContainer.H - contentContainer.H;
            buttonContainer.W = this.W;

            if (attr.ButtonAreaPadding != null) buttonContainer.Margin = attr.ButtonAreaPadding;

            FixedLayout.LayoutParams fixedParams = new FixedLayout.LayoutParams();
            fixedParams.HorizontalAlignment = LayoutAlignment.Center;
            fixedParams.VerticalAlignment = LayoutAlignment.End;
            buttonContainer.SetParams(cancel, fixedParams);
        }

        /// <summary>
        /// add all containers to popup and set all containers position
        /// </summary>
        private void SetLayout()
        {
			Add(titleContainer);
			Add(contentContainer);
			Add(buttonContainer);

			this.ItemFillStyle = FlowLayout.FillStyle.Max;

			this.LayoutDirection = AlignmentDirection.Vertical;
			FlowLayout.LayoutParams flowLayoutParams = new FlowLayout.LayoutParams();
			flowLayoutParams.HorizontalAlignment = LayoutAlignment.Center;

			this.SetParams(contentContainer, flowLayoutParams);
			this.SetParams(titleContainer, flowLayoutParams);
			// The button container gets End vertical alignment so it sits at the bottom of the
			// popup, under the centred title and content.
			flowLayoutParams.VerticalAlignment = LayoutAlignment.End;
			this.SetParams(buttonContainer, flowLayoutParams);
        }

        private void GetVconfPin()
        {
            HaloLogger.Log("[------ enter into PinPopup GetVconfPin ------]", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);

            vconfPin = new int[4];
        }

        /// <summary>
        /// Runs each time a PIN field finishes input; the result is sent to subscribers only
        /// through compareCompleteHandler.
        /// </summary>
        private void EnterCompleteHandler(object sender, PinFieldEventArgs e)
        {
			PinPopupEventArgs pinPopupEventArgs = new PinPopupEventArgs();

			if (pinFields.Count == 1) 
			{
				GetVconfPin();
				// The comparison and the event run only when the stored array length equals the
				// field's box count; otherwise nothing is raised.
				if (vconfPin != null && vconfPin.Length == pinFields[0].PinBoxCount) 
				{
					// SequenceEqual checks the digits in order, and a wrong PIN clears the field
					// for another try.
					pinPopupEventArgs.isPinValid = vconfPin.SequenceEqual(pinFields[0].CurrentPin);
					if (!pinPopupEventArgs.isPinValid)
						pinFields[0].Clear();
					if (compareCompleteHandler != null)
						compareCompleteHandler(this, pinPopupEventArgs);
				}
			}
			else if (pinFields.Count == 2) 
			{
				// Only completion while the second field has focus triggers the comparison;
				// completing the first field just moves focus on.
				if (pinFields[1].IsFocused) 
				{
					// Digits are compared box by box, and the first mismatch clears both fields,
					// refocuses the first and reports invalid without checking the rest.
					for (int i = 0; i < pinFields[1].PinBoxCount; ++i) 
					{
						if (pinFields[0].CurrentPin[i] != pinFields[1].CurrentPin[i]) 
						{
							pinFields[0].Clear();
							pinFields[1].Clear();
							pinFields[0].SetFocus();

							pinPopupEventArgs.isPinValid = false;

							if (compareCompleteHandler != null)
								compareCompleteHandler(this, pinPopupEventArgs);
								
							return;
						}
                    }

                    // Reached only when every box matched, for example 1234 entered in both
                    // fields.
                    pinPopupEventArgs.isPinValid = true;
					if (compareCompleteHandler != null)
						compareCompleteHandler(this, pinPopupEventArgs);
                }
                else
                {
					pinFields[1].SetFocus();
                }
            }
        }

		/// <summary>
		/// Signature of the CompareCompleteEvent handlers.
		/// </summary>
		public delegate void CompareComplete(PinPopup p, PinPopupEventArgs e);
	}
}
