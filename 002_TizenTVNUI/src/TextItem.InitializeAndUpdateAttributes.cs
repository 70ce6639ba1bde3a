/*
 * Builds the child views of a list row and keeps its stored style settings in step with runtime
 * changes. Most Initialize methods create one kind of child, give it fixed size policies and a
 * top-left anchor, and add it to rootView. Text labels are made only for the style types that use
 * them, and creation is skipped when the label already exists. The information icons go into a
 * full-size container, which must be created before the icons. The progress bar, switch and slider
 * share one slot: creating one disposes of the other two first. UpdateAttributes merges an
 * incoming Attributes object into textItemAttrs field by field, so any null part leaves the stored
 * value as it was.
 */
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using global::System;
using global::System.ComponentModel;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;
using static Tizen.Log;

namespace Tizen.TV.NUI
{
    public partial class TextItem : Control
    {
        /**
         * @brief Called constructor when initialize.
         */
        private void InitializeSubText2()
        {
            // Once the label exists, later calls return here, so calling this again leaves the
            // existing label in place and never adds a second one.
            if (subText2 != null)
                return;

            // Only the two multiline styles listed get a second sub text line; for any other style
            // subText2 stays null, so code that reads it must allow for null.
            switch(StyleTypeState())
            {
                case TypeState.WhiteMultiline02:
                case TypeState.WhiteMultiline03:
                {
                    Info("TV.NUI", "Create SubText2");
                    subText2 = new TextLabel();
                    // Fixed policies keep whatever size is set on the label instead of sizing it
                    // by its text or parent; with a TopLeft parent origin and anchor, its Position
                    // runs from the row's top-left corner to the label's top-left corner.
                    subText2.WidthResizePolicy = ResizePolicyType.Fixed;
                    subText2.HeightResizePolicy = ResizePolicyType.Fixed;
                    subText2.ParentOrigin = ParentOrigin.TopLeft;
                    subText2.AnchorPoint = AnchorPoint.TopLeft;
                    subText2.Name = "SubText2";
                    // The label is added to rootView, so rootView must already exist when this
                    // runs.
                    rootView.Add(subText2);
                    break;
                }
                default:
                    break;
            }
        }

        private void InitializeIconText()
        {
            // Same guard as for subText2: a label that already exists is kept and no duplicate is
            // made.
            if (iconText != null)
                return;

            // The icon text label exists only for WhiteSingleline04 and WhiteMultiline02;
            // WhiteMultiline02 also gets subText2, so that style carries both extra labels.
            switch(StyleTypeState())
            {
                case TypeState.WhiteSingleline04:
                case TypeState.WhiteMultiline02:
                {
                    Info("TV.NUI", "Create IconText");
                    iconText = new TextLabel();
                    iconText.WidthResizePolicy = ResizePolicyType.Fixed;
                    iconText.HeightResizePolicy = ResizePolicyType.Fixed;
                    iconText.ParentOrigin = ParentOrigin.TopLeft;
                    iconText.AnchorPoint = AnchorPoint.TopLeft;
                    iconText.Name = "IconText";
                    rootView.Add(iconText);
                    // RaiseToTop runs after Add, so the label is moved above the siblings already
                    // in rootView at this point.
                    iconText.RaiseToTop();
                    break;
                }
                default:
                    break;
            }
        }

        /// <summary>
        /// Each call creates a fresh ImageView, adds it to rootView and points checkIcon at it;
        /// there is no existence check, so this should run once per item.
        /// </summary>
        private void InitializeCheckIcon()
        {
            Info("TV.NUI", "Create CheckIcon");
            checkIcon = new ImageView();
            checkIcon.WidthResizePolicy = ResizePolicyType.Fixed;
            checkIcon.HeightResizePolicy = ResizePolicyType.Fixed;
            checkIcon.ParentOrigin = ParentOrigin.TopLeft;
            checkIcon.AnchorPoint = AnchorPoint.TopLeft;
            checkIcon.Name = "CheckIcon";
            rootView.Add(checkIcon);
            checkIcon.RaiseToTop();
        }

        /// <summary>
        /// The container fills rootView and is centred in it, giving the information icons a
        /// coordinate space the size of the whole row; it must exist before
        /// InitializeInformationIcon runs, because that method adds icons to it and removes them
        /// from it.
        /// </summary>
        private void InitializeInformationRootView()
        {
            Info("TV.NUI", "Create InformationRootView");
            informationRootView = new View();
            // FillToParent on both axes makes the container follow rootView's size.
            informationRootView.WidthResizePolicy = ResizePolicyType.FillToParent;
            informationRootView.HeightResizePolicy = ResizePolicyType.FillToParent;
            // With a centre anchor and centre parent origin, a zero Position keeps the container
            // exactly over rootView, so its top-left corner matches rootView's.
            informationRootView.PositionUsesAnchorPoint = true;
            informationRootView.ParentOrigin = ParentOrigin.Center;
            informationRootView.AnchorPoint = AnchorPoint.Center;
            informationRootView.Name = "InformationRootView";
            rootView.Add(informationRootView);
        }

        /// <summary>
        /// Rebuilds the information icons from scratch to match informationIconURLArray: every
        /// existing icon view is removed from informationRootView and disposed, then one new
        /// ImageView is made per URL. Example: with two icons present and three URLs, both old
        /// views are disposed and three new ones are added. No image or size is given to the icons
        /// here; only their layout policies are set.
        /// </summary>
        private void InitializeInformationIcon()
        {
            // With no URL array nothing changes, so any icons already shown stay as they are.
            if(informationIconURLArray == null)
                return;

            int urlArrayLength = informationIconURLArray.Length;
            Info("TV.NUI", "Create InformationIcon, urlArrayLength = " + urlArrayLength );

            // At most four icons are supported; a URL array of five or more entries is logged and
            // ignored, and the previous icons stay untouched.
            if(urlArrayLength < 0 || urlArrayLength > 4)
            {
                Info("TV.NUI", "urlArrayLength is out of range." );
                return;
            }

            int newLength = 0;

            if(informationIconArray == null)
            {
                newLength = urlArrayLength;
            }
            else
            {
                // The loop below uses the old array's length, which may differ from the new URL
                // count.
                int iconArrayLength = informationIconArray.Length;
                Info("TV.NUI", "iconArrayLength = " + iconArrayLength + ", urlArrayLength = " + urlArrayLength );

                for(int i = 0; i < iconArrayLength; i++)
                {
                    // Each old view is detached before it is disposed, so informationRootView
                    // never holds a disposed child.
                    informationRootView.Remove(informationIconArray[i]);
                    informationIconArray[i].Dispose();
                }

                informationIconArray = null;
                newLength = urlArrayLength;
            }

            Info("TV.NUI", "newLength = " + newLength );

            if(newLength >= 0)
            {
                // An empty URL array yields an empty, non-null icon array, so later loops over
                // informationIconArray do nothing.
                informationIconArray = new ImageView[newLength];

                for(int i = 0; i < newLength; i++)
                {
                    // Fixed policies with a TopLeft origin place each icon by its Position from
                    // informationRootView's top-left corner, which is also rootView's corner.
                    informationIconArray[i] = new ImageView();
                    informationIconArray[i].WidthResizePolicy = ResizePolicyType.Fixed;
                    informationIconArray[i].HeightResizePolicy = ResizePolicyType.Fixed;
                    informationIconArray[i].ParentOrigin = ParentOrigin.TopLeft;
                    informationIconArray[i].AnchorPoint = AnchorPoint.TopLeft;
                    informationIconArray[i].RaiseToTop();
                    informationRootView.Add(informationIconArray[i]);
                }
            }
        }

        /// <summary>
        /// Does nothing unless componentTypes is ProgressBar, so callers must set componentTypes
        /// first; the style string reaches the ProgressBar constructor only when a new bar is made.
        /// </summary>
        private void InitializeProgressBar(string style)
        {
            if(componentTypes == ComponentTypes.ProgressBar)
            {
                // The switch and slider occupy the same slot, so both are removed and disposed
                // first, which keeps at most one of the three controls in rootView.
                if(switchObj != null)
                {
                    rootView.Remove(switchObj);
                    switchObj.Dispose();
                    switchObj = null;
                }

                if(slider != null)
                {
                    rootView.Remove(slider);
                    slider.Dispose();
                    slider = null;
                }

                // An existing bar is kept as it is, so a different style passed later does not
                // restyle it.
                if(progressBar == null)
                {
                    Info("TV.NUI", "Create ProgressBar, style = " + style);
                    progressBar = new ProgressBar(style);
                    progressBar.WidthResizePolicy = ResizePolicyType.Fixed;
                    progressBar.HeightResizePolicy = ResizePolicyType.Fixed;
                    progressBar.ParentOrigin = ParentOrigin.TopLeft;
                    progressBar.AnchorPoint = AnchorPoint.TopLeft;
                    rootView.Add(progressBar);
                    progressBar.RaiseToTop();
                }
            }
        }

        /// <summary>
        /// Unlike InitializeProgressBar, this does not check componentTypes: any call disposes of
        /// the progress bar and slider and makes sure a switch exists.
        /// </summary>
        private void InitializeSwitch(string style)
        {
            if(progressBar != null)
            {
                rootView.Remove(progressBar);
                progressBar.Dispose();
                progressBar = null;
            }

            if(slider != null)
            {
                rootView.Remove(slider);
                slider.Dispose();
                slider = null;
            }

            // An existing switch is kept, so the style argument only matters on the first
            // creation.
            if(switchObj == null)
            {
                Info("TV.NUI", "Create Switch, style = " + style);
                switchObj = new Switch(style);
                switchObj.WidthResizePolicy = ResizePolicyType.Fixed;
                switchObj.HeightResizePolicy = ResizePolicyType.Fixed;
                switchObj.ParentOrigin = ParentOrigin.TopLeft;
                switchObj.AnchorPoint = AnchorPoint.TopLeft;
                rootView.Add(switchObj);
                switchObj.RaiseToTop();
            }
        }

        /// <summary>
        /// Follows the same swap as InitializeSwitch: the progress bar and switch are disposed, and
        /// a slider is built only if none exists, using the style only then.
        /// </summary>
        private void InitializeSlider(string style)
        {
            if(progressBar != null)
            {
                rootView.Remove(progressBar);
                progressBar.Dispose();
                progressBar = null;
            }

            if(switchObj != null)
            {
                rootView.Remove(switchObj);
                switchObj.Dispose();
                switchObj = null;
            }

            if(slider == null)
            {
                Info("TV.NUI", "Create Slider, style = " + style);
                slider = new Slider(style);
                slider.WidthResizePolicy = ResizePolicyType.Fixed;
                slider.HeightResizePolicy = ResizePolicyType.Fixed;
                slider.ParentOrigin = ParentOrigin.TopLeft;
                slider.AnchorPoint = AnchorPoint.TopLeft;
                rootView.Add(slider);
                slider.RaiseToTop();
            }
        }

        /// <summary>
        /// Creates six empty Animation objects in in-and-out pairs for focus, dim and selected;
        /// each call replaces all six references with new objects.
        /// </summary>
        private void InitializeAnimation()
        {
            Info("TV.NUI", "Create Animation");
            focusInAni = new Animation();
            focusOutAni = new Animation();
            dimInAni = new Animation();
            dimOutAni = new Animation();
            selectedInAni = new Animation();
            selectedOutAni = new Animation();
        }

        /**
         * @brief Called to update TextItem object's attribute on runtime.
         */
        private void UpdateAttributes(Attributes attrs)
        {
            // Merges attrs into textItemAttrs one part at a time. Each helper returns early when
            // its part is null and copies only non-null fields, so a caller can set just
            // MainTextAttrs.TextColor and every other stored value is kept. For the same reason,
            // no stored field can be set back to null through this path.
            Info("TV.NUI", "Update Attributes");

            // A null attrs is logged and ignored, with no stored setting changed.
            if(attrs == null)
                return;

            UpdateBGViewAttrs(attrs);
            UpdateListLineViewAttrs(attrs);
            UpdateMainIconAttrs(attrs);
            UpdateCheckIconAttrs(attrs);
            UpdateInformationIconAttrs(attrs);
            UpdateMainTextAttrs(attrs);
            UpdateSubText1Attrs(attrs);
            UpdateSubText2Attrs(attrs);
            UpdateIconTextAttrs(attrs);
            UpdateComponentsAttrs(attrs);
            UpdateAnimationAttrs(attrs);
            UpdateInternalAttrs(attrs);
        }

        /// <summary>
        /// The background URL array, border and size each replace the stored value independently;
        /// an incoming URLArray replaces the whole stored array instead of merging entries.
        /// </summary>
        private void UpdateBGViewAttrs(Attributes attrs)
        {
            if(attrs.BGImageAttrs == null)
                return;

            Info("TV.NUI", "Update BGView Attributes");

            if(attrs.BGImageAttrs.URLArray != null)
            {
                textItemAttrs.BGImageAttrs.URLArray = attrs.BGImageAttrs.URLArray;
            }
            if(attrs.BGImageAttrs.border != null)
            {
                textItemAttrs.BGImageAttrs.border = attrs.BGImageAttrs.border;
            }
            if(attrs.BGImageAttrs.Size != null)
            {
                textItemAttrs.BGImageAttrs.Size = attrs.BGImageAttrs.Size;
            }
        }

        private void UpdateListLineViewAttrs(Attributes attrs)
        {
            // Unlike the other helpers, this log line comes before the null check, so it is
            // written even when ListLineImageAttrs is null.
            Info("TV.NUI", "Update ListLineView Attributes");

            if(attrs.ListLineImageAttrs == null)
                return;

            if(attrs.ListLineImageAttrs.ResourceURL != null)
            {
                textItemAttrs.ListLineImageAttrs.ResourceURL = attrs.ListLineImageAttrs.ResourceURL;
            }
            if(attrs.ListLineImageAttrs.Size != null)
            {
                textItemAttrs.ListLineImageAttrs.Size = attrs.ListLineImageAttrs.Size;
            }
        }

        /// <summary>
        /// The main icon's size, position and image URL are each taken over only when the incoming
        /// value is non-null.
        /// </summary>
        private void UpdateMainIconAttrs(Attributes attrs)
        {
            if(attrs.MainIconAttrs == null)
                return;

            Info("TV.NUI", "Update MainIcon Attributes");

            if(attrs.MainIconAttrs.Size != null)
            {
                textItemAttrs.MainIconAttrs.Size = attrs.MainIconAttrs.Size;
            }
            if(attrs.MainIconAttrs.Position != null)
            {
                textItemAttrs.MainIconAttrs.Position = attrs.MainIconAttrs.Position;
            }
            if(attrs.MainIconAttrs.ResourceURL != null)
            {
                textItemAttrs.MainIconAttrs.ResourceURL = attrs.MainIconAttrs.ResourceURL;
            }
        }

        /// <summary>
        /// Ten text properties are merged, each only when set, and Text is handled like the styling
        /// fields. Example: incoming MainTextAttrs with PointSize set and Text null changes the
        /// stored PointSize and keeps the stored Text.
        /// </summary>
        private void UpdateMainTextAttrs(Attributes attrs)
        {
            if(attrs.MainTextAttrs == null)
                return;

            Info("TV.NUI", "Update MainText Attributes");

            if(attrs.MainTextAttrs.Size != null)
            {
                textItemAttrs.MainTextAttrs.Size = attrs.MainTextAttrs.Size;
            }
            if(attrs.MainTextAttrs.Position != null)
            {
                textItemAttrs.MainTextAttrs.Position = attrs.MainTextAttrs.Position;
            }
            if(attrs.MainTextAttrs.HorizontalAlignment != null)
            {
                textItemAttrs.MainTextAttrs.HorizontalAlignment = attrs.MainTextAttrs.HorizontalAlignment;
            }
            if(attrs.MainTextAttrs.VerticalAlignment != null)
            {
                textItemAttrs.MainTextAttrs.VerticalAlignment = attrs.MainTextAttrs.VerticalAlignment;
            }
            if(attrs.MainTextAttrs.FontFamily != null)
            {
                textItemAttrs.MainTextAttrs.FontFamily = attrs.MainTextAttrs.FontFamily;
            }
            if(attrs.MainTextAttrs.PointSize != null)
            {
                textItemAttrs.MainTextAttrs.PointSize = attrs.MainTextAttrs.PointSize;
            }
            if(attrs.MainTextAttrs.TextColor != null)
            {
                textItemAttrs.MainTextAttrs.TextColor = attrs.MainTextAttrs.TextColor;
            }
            if(attrs.MainTextAttrs.ShadowColor != null)
            {
                textItemAttrs.MainTextAttrs.ShadowColor = attrs.MainTextAttrs.ShadowColor;
            }
            if(attrs.MainTextAttrs.ShadowOffset != null)
            {
                textItemAttrs.MainTextAttrs.ShadowOffset = attrs.MainTextAttrs.ShadowOffset;
            }
            if(attrs.MainTextAttrs.Text != null)
            {
                textItemAttrs.MainTextAttrs.Text = attrs.MainTextAttrs.Text;
            }
        }

        /// <summary>
        /// SubText1 follows the same field-by-field rule as MainText, so a partial update keeps
        /// every field it leaves null.
        /// </summary>
        private void UpdateSubText1Attrs(Attributes attrs)
        {
            if(attrs.SubText1Attrs == null)
                return;

            Info("TV.NUI", "Update SubText1 Attributes");

            if(attrs.SubText1Attrs.Size != null)
            {
                textItemAttrs.SubText1Attrs.Size = attrs.SubText1Attrs.Size;
            }
            if(attrs.SubText1Attrs.Position != null)
            {
                textItemAttrs.SubText1Attrs.Position = attrs.SubText1Attrs.Position;
            }
            if(attrs.SubText1Attrs.HorizontalAlignment != null)
            {
                textItemAttrs.SubText1Attrs.HorizontalAlignment = attrs.SubText1Attrs.HorizontalAlignment;
            }
            if(attrs.SubText1Attrs.VerticalAlignment != null)
            {
                textItemAttrs.SubText1Attrs.VerticalAlignment = attrs.SubText1Attrs.VerticalAlignment;
            }
            if(attrs.SubText1Attrs.FontFamily != null)
            {
                textItemAttrs.SubText1Attrs.FontFamily = attrs.SubText1Attrs.FontFamily;
            }
            if(attrs.SubText1Attrs.PointSize != null)
            {
                textItemAttrs.SubText1Attrs.PointSize = attrs.SubText1Attrs.PointSize;
            }
            if(attrs.SubText1Attrs.TextColor != null)
            {
                textItemAttrs.SubText1Attrs.TextColor = attrs.SubText1Attrs.TextColor;
            }
            if(attrs.SubText1Attrs.ShadowColor != null)
            {
                textItemAttrs.SubText1Attrs.ShadowColor = attrs.SubText1Attrs.ShadowColor;
            }
            if(attrs.SubText1Attrs.ShadowOffset != null)
            {
                textItemAttrs.SubText1Attrs.ShadowOffset = attrs.SubText1Attrs.ShadowOffset;
            }
            if(attrs.SubText1Attrs.Text != null)
            {
                textItemAttrs.SubText1Attrs.Text = attrs.SubText1Attrs.Text;
            }
        }

        /// <summary>
        /// The stored SubText2 settings change even for styles in which InitializeSubText2 makes no
        /// label, because this merge does not look at the style type.
        /// </summary>
        private void UpdateSubText2Attrs(Attributes attrs)
        {
            if(attrs.SubText2Attrs == null)
                return;

            Info("TV.NUI", "Update SubText2 Attributes");

            if(attrs.SubText2Attrs.Size != null)
            {
                textItemAttrs.SubText2Attrs.Size = attrs.SubText2Attrs.Size;
            }
            if(attrs.SubText2Attrs.Position != null)
            {
                textItemAttrs.SubText2Attrs.Position = attrs.SubText2Attrs.Position;
            }
            if(attrs.SubText2Attrs.HorizontalAlignment != null)
            {
                textItemAttrs.SubText2Attrs.HorizontalAlignment = attrs.SubText2Attrs.HorizontalAlignment;
            }
            if(attrs.SubText2Attrs.VerticalAlignment != null)
            {
                textItemAttrs.SubText2Attrs.VerticalAlignment = attrs.SubText2Attrs.VerticalAlignment;
            }
            if(attrs.SubText2Attrs.FontFamily != null)
            {
                textItemAttrs.SubText2Attrs.FontFamily = attrs.SubText2Attrs.FontFamily;
            }
            if(attrs.SubText2Attrs.PointSize != null)
            {
                textItemAttrs.SubText2Attrs.PointSize = attrs.SubText2Attrs.PointSize;
            }
            if(attrs.SubText2Attrs.TextColor != null)
            {
                textItemAttrs.SubText2Attrs.TextColor = attrs.SubText2Attrs.TextColor;
            }
            if(attrs.SubText2Attrs.ShadowColor != null)
            {
                textItemAttrs.SubText2Attrs.ShadowColor = attrs.SubText2Attrs.ShadowColor;
            }
            if(attrs.SubText2Attrs.ShadowOffset != null)
            {
                textItemAttrs.SubText2Attrs.ShadowOffset = attrs.SubText2Attrs.ShadowOffset;
            }
            if(attrs.SubText2Attrs.Text != null)
            {
                textItemAttrs.SubText2Attrs.Text = attrs.SubText2Attrs.Text;
            }
        }

        /// <summary>
        /// As with SubText2, the merge applies for every style, although only WhiteSingleline04 and
        /// WhiteMultiline02 create the icon text label.
        /// </summary>
        private void UpdateIconTextAttrs(Attributes attrs)
        {
            if(attrs.IconTextAttrs == null)
                return;

            Info("TV.NUI", "Update IconText Attributes");

            if(attrs.IconTextAttrs.Size != null)
            {
                textItemAttrs.IconTextAttrs.Size = attrs.IconTextAttrs.Size;
            }
            if(attrs.IconTextAttrs.Position != null)
            {
                textItemAttrs.IconTextAttrs.Position = attrs.IconTextAttrs.Position;
            }
            if(attrs.IconTextAttrs.HorizontalAlignment != null)
            {
                textItemAttrs.IconTextAttrs.HorizontalAlignment = attrs.IconTextAttrs.HorizontalAlignment;
            }
            if(attrs.IconTextAttrs.VerticalAlignment != null)
            {
                textItemAttrs.IconTextAttrs.VerticalAlignment = attrs.IconTextAttrs.VerticalAlignment;
            }
            if(attrs.IconTextAttrs.FontFamily != null)
            {
                textItemAttrs.IconTextAttrs.FontFamily = attrs.IconTextAttrs.FontFamily;
            }
            if(attrs.IconTextAttrs.PointSize != null)
            {
                textItemAttrs.IconTextAttrs.PointSize = attrs.IconTextAttrs.PointSize;
            }
            if(attrs.IconTextAttrs.TextColor != null)
            {
                textItemAttrs.IconTextAttrs.TextColor = attrs.IconTextAttrs.TextColor;
            }
            if(attrs.IconTextAttrs.ShadowColor != null)
            {
                textItemAttrs.IconTextAttrs.ShadowColor = attrs.IconTextAttrs.ShadowColor;
            }
            if(attrs.IconTextAttrs.ShadowOffset != null)
            {
                textItemAttrs.IconTextAttrs.ShadowOffset = attrs.IconTextAttrs.ShadowOffset;
            }
            if(attrs.IconTextAttrs.Text != null)
            {
                textItemAttrs.IconTextAttrs.Text = attrs.IconTextAttrs.Text;
            }
        }

        /// <summary>
        /// The check icon's size, position and URL are merged field by field, in the same way as
        /// the main icon's.
        /// </summary>
        private void UpdateCheckIconAttrs(Attributes attrs)
        {
            if(attrs.CheckIconAttrs == null)
                return;

            Info("TV.NUI", "Update SubIcon Attributes");

            if(attrs.CheckIconAttrs.Size != null)
            {
                textItemAttrs.CheckIconAttrs.Size = attrs.CheckIconAttrs.Size;
            }
            if(attrs.CheckIconAttrs.Position != null)
            {
                textItemAttrs.CheckIconAttrs.Position = attrs.CheckIconAttrs.Position;
            }
            if(attrs.CheckIconAttrs.ResourceURL != null)
            {
                textItemAttrs.CheckIconAttrs.ResourceURL = attrs.CheckIconAttrs.ResourceURL;
            }
        }

        /// <summary>
        /// Merges per-icon settings by index, so incoming entry i updates stored entry i, for at
        /// most four entries.
        /// </summary>
        private void UpdateInformationIconAttrs(Attributes attrs)
        {
            if(attrs.InformationIconAttrs == null)
                return;

            Info("TV.NUI", "Update InformationIcon Attributes");

            // A null array leaves every stored icon setting unchanged.
            if(attrs.InformationIconAttrs.IconAttributesArray != null)
            {
                int iconAttrsArrayLength = attrs.InformationIconAttrs.IconAttributesArray.Length;
                Info("TV.NUI", "IconAttributesArray, length = " + iconAttrsArrayLength );

                // Entries beyond the fourth are ignored, matching the four-icon limit in
                // InitializeInformationIcon; an array of six updates indexes 0 to 3 only.
                if(iconAttrsArrayLength > 4)
                {
                    iconAttrsArrayLength = 4;
                }

                for(int i = 0; i < iconAttrsArrayLength; i++)
                {
                    Info("TV.NUI", "i = " + i );

                    // A null entry skips that index, so an array of [null, a] updates only the
                    // second stored icon and leaves the first alone.
                    if(attrs.InformationIconAttrs.IconAttributesArray[i] == null)
                        continue;

                    // Writes into the stored entry at the same index instead of replacing the
                    // whole entry, so the stored IconAttributesArray must already hold an object
                    // at every index reached, and fields not given keep their stored values.
                    if(attrs.InformationIconAttrs.IconAttributesArray[i].Size != null)
                    {
                        textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size = attrs.InformationIconAttrs.IconAttributesArray[i].Size;
                    }
                    if(attrs.InformationIconAttrs.IconAttributesArray[i].Position != null)
                    {
                        textItemAttrs.InformationIconAttrs.IconAttributesArray[i].Position = attrs.InformationIconAttrs.IconAttributesArray[i].Position;
                    }
                    if(attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL != null)
                    {
                        textItemAttrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL = attrs.InformationIconAttrs.IconAttributesArray[i].ResourceURL;
                    }
                }
            }
        }
    }
}
