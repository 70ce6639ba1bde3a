/*
 * Creates the ImageItem's optional child views on demand and merges partial style settings into
 * the stored imageItemAttrs. Each Initialize method checks its view field together with an enable
 * flag, a URL or the style type, then builds the view and adds it to rootView; loading indicators
 * go instead into a container attached to mainImage. UpdateAttributes passes one Attributes object
 * to a merge method per part. Each merge copies only non-null properties, so a caller can send a
 * sparse Attributes and every stored value it leaves null stays as it was. The shared state is
 * rootView, mainImage, imageItemAttrs and the child-view fields the Initialize methods fill in.
 */
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public partial class ImageItem : Control
    {
        /// <summary>
        /// Creates the inline background image once, and only for some style types. Repeated calls
        /// do nothing while inlineBGImage is non-null, so it is safe to call on every style
        /// refresh.
        /// </summary>
        void InitializeInlineBGImage()
        {
            // Only these three TypeState values get an inline background. Any other value skips
            // the switch without creating anything, and it leaves an inlineBGImage created under
            // an earlier style in place.
            switch (StyleTypeState())
            {
                case TypeState.WhiteSingleline02:
                case TypeState.WhiteMultiline04:
                case TypeState.WhiteMultiline05:
                    // If Image is NULL, create Image
                    if (inlineBGImage == null)
                    {
                        Tizen.Log.Info("TV.NUI", $"create InlineBGImage");

                        inlineBGImage = new ImageView();
                        // Fixed policies make the view use an explicitly set Size instead of
                        // sizing from its content or its parent. TopLeft origin and anchor make a
                        // Position measure from the parent's top-left corner to the view's
                        // top-left corner, which is how the child views in this method group are
                        // placed.
                        inlineBGImage.WidthResizePolicy = ResizePolicyType.Fixed;
                        inlineBGImage.HeightResizePolicy = ResizePolicyType.Fixed;
                        inlineBGImage.ParentOrigin = ParentOrigin.TopLeft;
                        inlineBGImage.AnchorPoint = AnchorPoint.TopLeft;
                        rootView.Add(inlineBGImage);
                    }
                    break;
            }
        }

        /// <summary>
        /// The sub image needs both a missing view and isSubImageEnabled. This method never removes
        /// the view, so clearing the flag later leaves an existing subImage attached.
        /// </summary>
        void InitializeSubImage()
        {
            // If Image is NULL, create Image
            if (subImage == null && isSubImageEnabled)
            {
                Tizen.Log.Info("TV.NUI", $"create subImage, subImageURL = {subImageURL}");

                subImage = new ImageView();
                subImage.WidthResizePolicy = ResizePolicyType.Fixed;
                subImage.HeightResizePolicy = ResizePolicyType.Fixed;
                subImage.ParentOrigin = ParentOrigin.TopLeft;
                subImage.AnchorPoint = AnchorPoint.TopLeft;
                subImage.RaiseToTop();
                rootView.Add(subImage);
            }
        }

        /// <summary>
        /// Unlike the sub image, the sub icon is gated by a non-null subIconURL rather than a flag.
        /// The URL is only logged here and is not applied to the new view.
        /// </summary>
        void InitializeSubIcon()
        {
            // If Image is NULL, create Image
            if (subIcon == null && subIconURL != null)
            {
                Tizen.Log.Info("TV.NUI", $"create subIcon, subIconURL = {subIconURL}");

                subIcon = new ImageView();
                subIcon.WidthResizePolicy = ResizePolicyType.Fixed;
                subIcon.HeightResizePolicy = ResizePolicyType.Fixed;
                subIcon.ParentOrigin = ParentOrigin.TopLeft;
                subIcon.AnchorPoint = AnchorPoint.TopLeft;
                subIcon.RaiseToTop();
                rootView.Add(subIcon);
            }
        }

        /// <summary>
        /// Builds the information icon views so that there is one view per entry in
        /// informationIconURLArray, up to four. When the count changes it tears down the old views
        /// and creates the new ones in a single pass.
        /// </summary>
        void InitializeInformationIcon()
        {
            // With no URL array there is nothing to size against, so existing icons are kept
            // unchanged.
            if (informationIconURLArray == null)
            {
                return;
            }

            int iconURLArrayLength = informationIconURLArray.Length;
            Tizen.Log.Info("TV.NUI", $"create InformationIcon, length = {iconURLArrayLength}");

            // Arrays of five or more URLs skip the whole block, so the icon views stay exactly as
            // they were before the call.
            if (iconURLArrayLength >= 0 && iconURLArrayLength <= 4)
            {
                int newArrayLength = 0;

                // First build: one new view per URL, for example three URLs give three views.
                if (informationIconArray == null)
                {
                    newArrayLength = iconURLArrayLength;
                }
                else
                {
                    int iconArrayLength = informationIconArray.Length;
                    Tizen.Log.Info("TV.NUI", $"iconArrayLength = {iconArrayLength}, urlArrayLength = {iconURLArrayLength}");

                    // When the count changed, each old view is removed from rootView before it is
                    // disposed, so the tree never holds a disposed child. For example, two
                    // existing icons and three URLs give two removals and disposals, then three
                    // new views.
                    if (iconArrayLength != iconURLArrayLength)
                    {
                        for (int i = 0; i < iconArrayLength; i++)
                        {
                            rootView.Remove(informationIconArray[i]);
                            informationIconArray[i].Dispose();
                        }
                        informationIconArray = null;
                        newArrayLength = iconURLArrayLength;
                    }
                    else
                    {
                        return;
                    }
                }

                Tizen.Log.Info("TV.NUI", $"newLength = {newArrayLength}");
                // The array is recreated at newArrayLength. The loop below only builds and
                // attaches the views and assigns none of the URLs to them.
                informationIconArray = new ImageView[newArrayLength];

                for (int i = 0; i < newArrayLength; i++)
                {
                    informationIconArray[i] = new ImageView();
                    informationIconArray[i].WidthResizePolicy = ResizePolicyType.Fixed;
                    informationIconArray[i].HeightResizePolicy = ResizePolicyType.Fixed;

                    informationIconArray[i].ParentOrigin = ParentOrigin.TopLeft;
                    informationIconArray[i].AnchorPoint = AnchorPoint.TopLeft;
                    // RaiseToTop is called on every icon, matching the sub image and sub icon, so
                    // that these overlays are meant to draw above the main image.
                    informationIconArray[i].RaiseToTop();
                    rootView.Add(informationIconArray[i]);
                }
            }
        }

        /// <summary>
        /// The progress bar is created only while isProgressBarEnabled is set and none exists yet.
        /// Like the sub image, it is never removed here when the flag is cleared.
        /// </summary>
        void InitializeProgressBar()
        {
            if (progressBar == null && isProgressBarEnabled)
            {
                Tizen.Log.Info("TV.NUI", $"create ProgressBar");

                progressBar = new ProgressBar();
                progressBar.WidthResizePolicy = ResizePolicyType.Fixed;
                progressBar.HeightResizePolicy = ResizePolicyType.Fixed;
                progressBar.ParentOrigin = ParentOrigin.TopLeft;
                progressBar.AnchorPoint = AnchorPoint.TopLeft;
                progressBar.RaiseToTop();
                rootView.Add(progressBar);
            }
        }

        /// <summary>
        /// Makes sure that the loading indicator matching loadingType exists and that the other
        /// kind does not. It does nothing when loading is disabled.
        /// </summary>
        void InitializeLoadingView()
        {
            if (!isLoadingEnabled)
            {
                return;
            }

            // loadingRootView fills mainImage and is centred on it, so each indicator centred
            // inside it sits over the middle of the main image. It is created once and reused when
            // the indicator type changes.
            if (loadingRootView == null)
            {
                Tizen.Log.Info("TV.NUI", $"create LoadingRootView");

                loadingRootView = new View();
                loadingRootView.WidthResizePolicy = ResizePolicyType.FillToParent;
                loadingRootView.HeightResizePolicy = ResizePolicyType.FillToParent;
                // PositionUsesAnchorPoint makes the Center anchor apply to positioning, so the
                // container's centre lines up with its parent's centre.
                loadingRootView.PositionUsesAnchorPoint = true;
                loadingRootView.ParentOrigin = ParentOrigin.Center;
                loadingRootView.AnchorPoint = AnchorPoint.Center;
                mainImage.Add(loadingRootView);
            }

            // loadingType
            switch (loadingType)
            {
                // Switching to ProgressCircle first removes and disposes any Loading view, so
                // loadingRootView holds at most one indicator. Setting the field to null lets a
                // later switch back recreate it through the null check.
                case LoadingTypes.ProgressCircle:
                    if (loading != null)
                    {
                        Tizen.Log.Info("TV.NUI", $"dispose Loading");
                        loadingRootView.Remove(loading);
                        loading.Dispose();
                        loading = null;
                    }

                    if (progressCircle == null)
                    {
                        Tizen.Log.Info("TV.NUI", $"create ProgressCircle");

                        // The circle uses Fixed sizing, so it takes its size from an explicit
                        // Size, while its centre anchor keeps it centred inside the container.
                        progressCircle = new ProgressCircle();
                        progressCircle.WidthResizePolicy = ResizePolicyType.Fixed;
                        progressCircle.HeightResizePolicy = ResizePolicyType.Fixed;
                        progressCircle.PositionUsesAnchorPoint = true;
                        progressCircle.ParentOrigin = ParentOrigin.Center;
                        progressCircle.AnchorPoint = AnchorPoint.Center;
                        loadingRootView.Add(progressCircle);
                    }
                    break;
                // This mirrors the ProgressCircle case. Any existing circle is torn down before a
                // Loading view is created, and a loadingType that matches neither case changes
                // nothing.
                case LoadingTypes.Loading:
                    if (progressCircle != null)
                    {
                        Tizen.Log.Info("TV.NUI", $"dispose ProgressCircle");
                        loadingRootView.Remove(progressCircle);
                        progressCircle.Dispose();
                        progressCircle = null;
                    }

                    if (loading == null)
                    {
                        Tizen.Log.Info("TV.NUI", $"create Loading");

                        loading = new Loading();
                        loading.WidthResizePolicy = ResizePolicyType.Fixed;
                        loading.HeightResizePolicy = ResizePolicyType.Fixed;
                        loading.PositionUsesAnchorPoint = true;
                        loading.ParentOrigin = ParentOrigin.Center;
                        loading.AnchorPoint = AnchorPoint.Center;
                        loadingRootView.Add(loading);
                    }
                    break;
            }
        }

        /// <summary>
        /// Every call replaces both animations with new empty ones. Earlier Animation objects are
        /// only dereferenced here and are neither stopped nor disposed.
        /// </summary>
        void InitializeAnimation()
        {
            Tizen.Log.Info("TV.NUI", "create Animation");
            dimInAni = new Animation();
            dimOutAni = new Animation();
        }

        /// <summary>
        /// Merges attrs into imageItemAttrs part by part, with UpdateInternalAttributes last. attrs
        /// must be non-null, because every merge reads its members directly. Each matching
        /// sub-object of imageItemAttrs must also already exist, because the merges write into it
        /// without a null check.
        /// </summary>
        void UpdateAttributes(Attributes attrs)
        {
            Tizen.Log.Info("TV.NUI", $"update components attributes...");
            UpdateBGImageAttributes(attrs);
            UpdateMainImageAttributes(attrs);
            UpdateInlineBGImageAttributes(attrs);
            UpdateSubImageAttributes(attrs);
            UpdateMainTextAttributes(attrs);
            UpdateSubText1Attributes(attrs);
            UpdateSubText2Attributes(attrs);
            UpdateInformationIconAttributes(attrs);
            UpdateSubIconAttributes(attrs);
            UpdateProgressBarAttributes(attrs);
            UpdateLoadingViewAttributes(attrs);
            UpdateAnimationAttributes(attrs);
            UpdateInternalAttributes(attrs);
        }

        /// <summary>
        /// Replaces only the background settings that the caller supplied. URLArray and borderArray
        /// are replaced as whole arrays rather than merged element by element. For example, a new
        /// two-entry URLArray replaces a stored three-entry one entirely, while a null borderArray
        /// keeps the stored borders.
        /// </summary>
        void UpdateBGImageAttributes(Attributes attrs)
        {
            if (attrs.BGImageAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", $"update BGImage attributes");

            if (attrs.BGImageAttrs.Size != null)
            {
                imageItemAttrs.BGImageAttrs.Size = attrs.BGImageAttrs.Size;
            }

            if (attrs.BGImageAttrs.URLArray != null)
            {
                imageItemAttrs.BGImageAttrs.URLArray = attrs.BGImageAttrs.URLArray;
            }

            if (attrs.BGImageAttrs.borderArray != null)
            {
                imageItemAttrs.BGImageAttrs.borderArray = attrs.BGImageAttrs.borderArray;
            }
        }

        /// <summary>
        /// Merges the main image Size, Position and URL independently. A call that sets only URL
        /// moves nothing and resizes nothing.
        /// </summary>
        void UpdateMainImageAttributes(Attributes attrs)
        {
            if (attrs.MainImageAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", $"update MainImage attributes");

            if (attrs.MainImageAttrs.Size != null)
            {
                imageItemAttrs.MainImageAttrs.Size = attrs.MainImageAttrs.Size;
            }

            if (attrs.MainImageAttrs.Position != null)
            {
                imageItemAttrs.MainImageAttrs.Position = attrs.MainImageAttrs.Position;
            }

            if (attrs.MainImageAttrs.URL != null)
            {
                imageItemAttrs.MainImageAttrs.URL = attrs.MainImageAttrs.URL;
            }
        }

        /// <summary>
        /// Same merge rule for the inline background. It updates the stored settings even under a
        /// style type for which InitializeInlineBGImage creates no view.
        /// </summary>
        void UpdateInlineBGImageAttributes(Attributes attrs)
        {
            if (attrs.InlineBGImageAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", $"update InlineBGImage attributes");

            if (attrs.InlineBGImageAttrs.Size != null)
            {
                imageItemAttrs.InlineBGImageAttrs.Size = attrs.InlineBGImageAttrs.Size;
            }

            if (attrs.InlineBGImageAttrs.Position != null)
            {
                imageItemAttrs.InlineBGImageAttrs.Position = attrs.InlineBGImageAttrs.Position;
            }

            if (attrs.InlineBGImageAttrs.URL != null)
            {
                imageItemAttrs.InlineBGImageAttrs.URL = attrs.InlineBGImageAttrs.URL;
            }
        }

        /// <summary>
        /// Each main text property is merged on its own when non-null. The capitalised Size and
        /// Position and the lowercase size, position and height are separate members, so setting
        /// one of a pair leaves the other as stored.
        /// </summary>
        void UpdateMainTextAttributes(Attributes attrs)
        {
            if (attrs.MainTextAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", $"update MainText attributes");

            if (attrs.MainTextAttrs.Size != null)
            {
                imageItemAttrs.MainTextAttrs.Size = attrs.MainTextAttrs.Size;
            }

            if (attrs.MainTextAttrs.Position != null)
            {
                imageItemAttrs.MainTextAttrs.Position = attrs.MainTextAttrs.Position;
            }

            if (attrs.MainTextAttrs.BackgroundColor != null)
            {
                imageItemAttrs.MainTextAttrs.BackgroundColor = attrs.MainTextAttrs.BackgroundColor;
            }

            if (attrs.MainTextAttrs.HorizontalAlignment != null)
            {
                imageItemAttrs.MainTextAttrs.HorizontalAlignment = attrs.MainTextAttrs.HorizontalAlignment;
            }

            if (attrs.MainTextAttrs.VerticalAlignment != null)
            {
                imageItemAttrs.MainTextAttrs.VerticalAlignment = attrs.MainTextAttrs.VerticalAlignment;
            }

            // Text follows the same rule, so setting only TextColor keeps the stored text.
            if (attrs.MainTextAttrs.Text != null)
            {
                imageItemAttrs.MainTextAttrs.Text = attrs.MainTextAttrs.Text;
            }

            if (attrs.MainTextAttrs.height != null)
            {
                imageItemAttrs.MainTextAttrs.height = attrs.MainTextAttrs.height;
            }

            if (attrs.MainTextAttrs.size != null)
            {
                imageItemAttrs.MainTextAttrs.size = attrs.MainTextAttrs.size;
            }

            if (attrs.MainTextAttrs.position != null)
            {
                imageItemAttrs.MainTextAttrs.position = attrs.MainTextAttrs.position;
            }

            if (attrs.MainTextAttrs.FontFamily != null)
            {
                imageItemAttrs.MainTextAttrs.FontFamily = attrs.MainTextAttrs.FontFamily;
            }

            if (attrs.MainTextAttrs.PointSize != null)
            {
                imageItemAttrs.MainTextAttrs.PointSize = attrs.MainTextAttrs.PointSize;
            }

            if (attrs.MainTextAttrs.TextColor != null)
            {
                imageItemAttrs.MainTextAttrs.TextColor = attrs.MainTextAttrs.TextColor;
            }

            // ShadowColor and ShadowOffset are merged separately. Supplying only a colour keeps
            // the previous offset.
            if (attrs.MainTextAttrs.ShadowColor != null)
            {
                imageItemAttrs.MainTextAttrs.ShadowColor = attrs.MainTextAttrs.ShadowColor;
            }

            if (attrs.MainTextAttrs.ShadowOffset != null)
            {
                imageItemAttrs.MainTextAttrs.ShadowOffset = attrs.MainTextAttrs.ShadowOffset;
            }
        }

        /// <summary>
        /// Same non-null merge for the first sub text, covering the same capitalised and lowercase
        /// members as the main text. An all-null SubText1Attrs changes nothing except the log line.
        /// </summary>
        void UpdateSubText1Attributes(Attributes attrs)
        {
            if (attrs.SubText1Attrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", $"update SubText1 attributes");

            if (attrs.SubText1Attrs.Size != null)
            {
                imageItemAttrs.SubText1Attrs.Size = attrs.SubText1Attrs.Size;
            }

            if (attrs.SubText1Attrs.Position != null)
            {
                imageItemAttrs.SubText1Attrs.Position = attrs.SubText1Attrs.Position;
            }

            if (attrs.SubText1Attrs.FontFamily != null)
            {
                imageItemAttrs.SubText1Attrs.FontFamily = attrs.SubText1Attrs.FontFamily;
            }

            if (attrs.SubText1Attrs.PointSize != null)
            {
                imageItemAttrs.SubText1Attrs.PointSize = attrs.SubText1Attrs.PointSize;
            }

            if (attrs.SubText1Attrs.TextColor != null)
            {
                imageItemAttrs.SubText1Attrs.TextColor = attrs.SubText1Attrs.TextColor;
            }

            if (attrs.SubText1Attrs.BackgroundColor != null)
            {
                imageItemAttrs.SubText1Attrs.BackgroundColor = attrs.SubText1Attrs.BackgroundColor;
            }

            if (attrs.SubText1Attrs.HorizontalAlignment != null)
            {
                imageItemAttrs.SubText1Attrs.HorizontalAlignment = attrs.SubText1Attrs.HorizontalAlignment;
            }

            if (attrs.SubText1Attrs.VerticalAlignment != null)
            {
                imageItemAttrs.SubText1Attrs.VerticalAlignment = attrs.SubText1Attrs.VerticalAlignment;
            }

            if (attrs.SubText1Attrs.Text != null)
            {
                imageItemAttrs.SubText1Attrs.Text = attrs.SubText1Attrs.Text;
            }

            if (attrs.SubText1Attrs.size != null)
            {
                imageItemAttrs.SubText1Attrs.size = attrs.SubText1Attrs.size;
            }

            if (attrs.SubText1Attrs.position != null)
            {
                imageItemAttrs.SubText1Attrs.position = attrs.SubText1Attrs.position;
            }

            if (attrs.SubText1Attrs.height != null)
            {
                imageItemAttrs.SubText1Attrs.height = attrs.SubText1Attrs.height;
            }
        }

        /// <summary>
        /// Identical merge for the second sub text. Keeping it separate from SubText1 lets the two
        /// lines be styled independently in one Attributes object.
        /// </summary>
        void UpdateSubText2Attributes(Attributes attrs)
        {
            if (attrs.SubText2Attrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", $"update SubText2 attributes");

            if (attrs.SubText2Attrs.Size != null)
            {
                imageItemAttrs.SubText2Attrs.Size = attrs.SubText2Attrs.Size;
            }

            if (attrs.SubText2Attrs.Position != null)
            {
                imageItemAttrs.SubText2Attrs.Position = attrs.SubText2Attrs.Position;
            }

            if (attrs.SubText2Attrs.FontFamily != null)
            {
                imageItemAttrs.SubText2Attrs.FontFamily = attrs.SubText2Attrs.FontFamily;
            }

            if (attrs.SubText2Attrs.PointSize != null)
            {
                imageItemAttrs.SubText2Attrs.PointSize = attrs.SubText2Attrs.PointSize;
            }

            if (attrs.SubText2Attrs.TextColor != null)
            {
                imageItemAttrs.SubText2Attrs.TextColor = attrs.SubText2Attrs.TextColor;
            }

            if (attrs.SubText2Attrs.BackgroundColor != null)
            {
                imageItemAttrs.SubText2Attrs.BackgroundColor = attrs.SubText2Attrs.BackgroundColor;
            }

            if (attrs.SubText2Attrs.HorizontalAlignment != null)
            {
                imageItemAttrs.SubText2Attrs.HorizontalAlignment = attrs.SubText2Attrs.HorizontalAlignment;
            }

            if (attrs.SubText2Attrs.VerticalAlignment != null)
            {
                imageItemAttrs.SubText2Attrs.VerticalAlignment = attrs.SubText2Attrs.VerticalAlignment;
            }

            if (attrs.SubText2Attrs.Text != null)
            {
                imageItemAttrs.SubText2Attrs.Text = attrs.SubText2Attrs.Text;
            }

            if (attrs.SubText2Attrs.size != null)
            {
                imageItemAttrs.SubText2Attrs.size = attrs.SubText2Attrs.size;
            }

            if (attrs.SubText2Attrs.position != null)
            {
                imageItemAttrs.SubText2Attrs.position = attrs.SubText2Attrs.position;
            }

            if (attrs.SubText2Attrs.height != null)
            {
                imageItemAttrs.SubText2Attrs.height = attrs.SubText2Attrs.height;
            }
        }

        /// <summary>
        /// Merges the sub image Size, Position and URL. This does not create or enable the sub
        /// image, which still depends on isSubImageEnabled in InitializeSubImage.
        /// </summary>
        void UpdateSubImageAttributes(Attributes attrs)
        {
            if (attrs.SubImageAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", $"update SubImage attributes");

            if (attrs.SubImageAttrs.Size != null)
            {
                imageItemAttrs.SubImageAttrs.Size = attrs.SubImageAttrs.Size;
            }

            if (attrs.SubImageAttrs.Position != null)
            {
                imageItemAttrs.SubImageAttrs.Position = attrs.SubImageAttrs.Position;
            }

            if (attrs.SubImageAttrs.URL != null)
            {
                imageItemAttrs.SubImageAttrs.URL = attrs.SubImageAttrs.URL;
            }
        }

        /// <summary>
        /// Merges the outer progress bar geometry, then its nested ProgressBarAttrs field by field.
        /// </summary>
        void UpdateProgressBarAttributes(Attributes attrs)
        {
            if (attrs.ProgressBarViewAttrs == null)
            {
                return;
            }

            Tizen.Log.Info("TV.NUI", $"update ProgressBar attributes");

            if (attrs.ProgressBarViewAttrs.Size != null)
            {
                imageItemAttrs.ProgressBarViewAttrs.Size = attrs.ProgressBarViewAttrs.Size;
            }

            if (attrs.ProgressBarViewAttrs.Position != null)
            {
                imageItemAttrs.ProgressBarViewAttrs.Position = attrs.ProgressBarViewAttrs.Position;
            }

            // A null nested object leaves all stored bar settings untouched. Otherwise only its
            // non-null fields are copied. For example, sending only CurValue updates the stored
            // current value and keeps the stored MinValue and MaxValue.
            if (attrs.ProgressBarViewAttrs.ProgressBarAttrs != null)
            {
                if (attrs.ProgressBarViewAttrs.ProgressBarAttrs.Direction != null)
                {
                    imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.Direction = attrs.ProgressBarViewAttrs.ProgressBarAttrs.Direction;
                }

                if (attrs.ProgressBarViewAttrs.ProgressBarAttrs.TrackColor != null)
                {
                    imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.TrackColor = attrs.ProgressBarViewAttrs.ProgressBarAttrs.TrackColor;
                }

                if (attrs.ProgressBarViewAttrs.ProgressBarAttrs.ProgressColor != null)
                {
                    imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.ProgressColor = attrs.ProgressBarViewAttrs.ProgressBarAttrs.ProgressColor;
                }

                // MaxValue, MinValue and CurValue are copied independently, in that order, without
                // any check that they stay consistent with each other.
                if (attrs.ProgressBarViewAttrs.ProgressBarAttrs.MaxValue != null)
                {
                    imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.MaxValue = attrs.ProgressBarViewAttrs.ProgressBarAttrs.MaxValue;
                }

                if (attrs.ProgressBarViewAttrs.ProgressBarAttrs.MinValue != null)
                {
                    imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.MinValue = attrs.ProgressBarViewAttrs.ProgressBarAttrs.MinValue;
                }

                if (attrs.ProgressBarViewAttrs.ProgressBarAttrs.CurValue != null)
                {
                    imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.CurValue = attrs.ProgressBarViewAttrs.ProgressBarAttrs.CurValue;
                }
            }
        }
    }
}
