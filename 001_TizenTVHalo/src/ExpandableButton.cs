/*
 * Shows a button that, while unfocused, displays only a copy of its icon inside its own bordered
 * container, and cross-fades to the real content when focused. SetAttribute checks that an icon
 * size and padding are given, applies the base attributes, and creates the fade animation once. It
 * then rebuilds the icon copy and hides the real content container. Focus in fades the content in
 * and the icon copy out. Focus out does the reverse, copies the current state's background and
 * border onto the icon container, and makes the button's own colour transparent.
 */
using System;

namespace Tizen.TV.Halo
{
    public class ExpandableButton : Button
    {
        public class Attributes : Button.Attributes
        {
            /// <summary>
            /// Used only when it is greater than 0, and only when the animation is first created.
            /// </summary>
            public int animationDuration = 0;
        }

        /// <summary>
        /// This constructor runs no SetAttribute, so no animation or icon copy exists until
        /// SetAttribute is called.
        /// </summary>
        public ExpandableButton()
        {

        }

        public ExpandableButton(string style)
        {
            var attr = global::Tizen.TV.Halo.Style.Instance.GetAttribute(style) as Attributes;

            if (attr != null)
            {
                SetAttribute(attr);
            }
        }

        public ExpandableButton(Attributes attr)
        {
            SetAttribute(attr);
        }

        /// <summary>
        /// Hides the base property with a setter only. It forwards the URI to the base button and
        /// also to the icon copy when one exists, so both show the same image.
        /// </summary>
        new public string IconPath {
            set
            {
                base.IconPath = value;

                if (fakeIcon != null)
                {
                    fakeIcon.URI = value;
                }
            }
        }

        public void SetAttribute(Attributes attr)
        {
            // Both values are required because the icon container's width is computed from them.
            if (attr.IconAttribute.Size == null || attr.ButtonPadding == null)
            {
                throw new Exception("button padding and icon size should be offered");
            }

            base.SetAttribute(attr);

            // The animation is created only on the first call, so a later call cannot change its
            // duration.
            if (aniWidth == null)
            {
                aniWidth = new MultiObjectAnimation();

                if (attr.animationDuration > 0)
                {
                    aniWidth.Duration = attr.animationDuration;
                }
            }

            this.StateBorderEnable = true;
            // The previous icon container is removed first, so repeated calls do not pile up stale
            // copies.
            if (fakeIconContainer != null)
            {
                Remove(fakeIconContainer);
            }
            CreateFakeIcon(attr);
            // The real content starts fully transparent, so only the icon copy is visible until
            // the first focus-in.
            ContentContainer.Opacity = 0;

            // Removing before adding keeps exactly one subscription however many times
            // SetAttribute runs.
            this.FocusEvent -= this.FocusEventHandler;
            this.FocusEvent += this.FocusEventHandler;
        }

        private void CreateFakeIcon(Attributes attr)
        {
            fakeIconContainer = new ContentFixedLayout();
            fakeIconContainer.StateBorderEnable = true;
            // Width is twice ButtonPadding.v[2] plus the icon width, and height is the button's
            // current height. For example, v[2] = 20 and an icon width of 40 give a width of 80.
            fakeIconContainer.Size = new Size(attr.ButtonPadding.v[2] * 2 + attr.IconAttribute.Size.W, this.Size.H);
            fakeIcon = new ImageContent(attr.IconAttribute);
            fakeIconContainer.AddContent(fakeIcon);

            FixedLayout.LayoutParams lParam = new FixedLayout.LayoutParams();
            lParam.HorizontalAlignment = LayoutAlignment.Center;
            lParam.VerticalAlignment = LayoutAlignment.Center;

            fakeIconContainer.SetParams(fakeIcon, lParam);
 
            Add(fakeIconContainer);
        }

        private void FocusEventHandler(object sender, FocusEventArgs e)
        {
            if (e.FocusType.Equals(FocusType.In))
            {
                DoAnimation(true);
            }
            else
            {
                DoAnimation(false);

                // show border for fake icon
                SetFakeIconContainerBorder();
                
                // hide border for container
                this.Color = new Color(0, 0, 0, 0);

            }
        }

        private void SetFakeIconContainerBorder()
        {
            // Copies the background colour, border colour and border width of the button's current
            // state, so the icon container looks like the button in that state.
            fakeIconContainer.Color = this.StateDataList[(int)this.CurrentState].BackgroundColor;
            fakeIconContainer.BorderColor = this.StateDataList[(int)this.CurrentState].BorderColor;
            fakeIconContainer.BorderWidth = this.StateDataList[(int)this.CurrentState].BorderWidth;

            // The clip area starts one border width outside and grows by twice the border on each
            // axis, so the border drawn outside the bounds stays visible. For example, 80x60 with
            // border 3 gives a clip of (-3, -3, 86, 66).
            int posX = -fakeIconContainer.BorderWidth;
            int posY = -fakeIconContainer.BorderWidth;
            int outSizeW = fakeIconContainer.W + (int)fakeIconContainer.BorderWidth * 2;
            int outSizeH = fakeIconContainer.H + (int)fakeIconContainer.BorderWidth * 2;

            fakeIconContainer.ClipArea = new ClipArea(posX, posY, outSizeW, outSizeH);

        }

        private void DoAnimation(bool stretch)
        {
            if (stretch)//show container , hide fake icon
            {
                // Cancelling any fade in progress lets quick focus changes retarget from the
                // current opacities.
                aniWidth.Stop(Animation.EndAction.Cancel);
                aniWidth.SetObjectDestination(this.fakeIconContainer, "Opacity", 0);
                aniWidth.SetObjectDestination(this.ContentContainer, "Opacity", 255);
                aniWidth.Play();
            }
            else//hide container , show fake icon
            {
                aniWidth.Stop(Animation.EndAction.Cancel);
                aniWidth.SetObjectDestination(this.fakeIconContainer, "Opacity", 255);
                aniWidth.SetObjectDestination(this.ContentContainer, "Opacity", 0);
                aniWidth.Play();
            }
        }


        private MultiObjectAnimation aniWidth = null;
        private ContentFixedLayout fakeIconContainer = null;
        private ImageContent fakeIcon = null;
    }
}
