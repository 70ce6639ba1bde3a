/*
 * Merges caller-supplied settings into the control's own imageItemAttrs and then pushes those
 * stored settings onto the child views. Each Update method copies a field only when the incoming
 * value is non-null, so a partial Attributes changes only what it sets and keeps earlier values
 * for the rest. ApplyAttributes then walks the child views in a fixed order. The layout methods
 * read the control's Size, the isFocused flag and the stored type state to pick sizes and images:
 * index 0 means normal and index 1 means focused. mainImageURL and subImageURL are shared state,
 * and once either is set it takes precedence over the URL held in the settings on every later
 * apply.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Log = Tizen.Log;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// ImageItem
    /// </summary>
    public partial class ImageItem : Control
    {
        /////////////////////////////////////////////////////////////////////////

        void UpdateLoadingViewAttributes(Attributes attrs)
        {
            // A null LoadingViewAttrs leaves the stored loading settings untouched. The target
            // objects imageItemAttrs.LoadingViewAttrs, LoadingAttrs and ProgressCircleAttrs are
            // written without null checks, so they must already exist.
            if (attrs.LoadingViewAttrs == null)
            {
                return;
            }

            Log.Info("TV.NUI", "update LoadingView attributes");

            if (attrs.LoadingViewAttrs.Size != null)
            {
                imageItemAttrs.LoadingViewAttrs.Size = attrs.LoadingViewAttrs.Size;
            }
            if (attrs.LoadingViewAttrs.BackgroundColor != null)
            {
                imageItemAttrs.LoadingViewAttrs.BackgroundColor = attrs.LoadingViewAttrs.BackgroundColor;
            }
            if (attrs.LoadingViewAttrs.LoadingAttrs != null)
            {
                if (attrs.LoadingViewAttrs.LoadingAttrs.ImageArray != null)
                {
                    // The images are copied element by element into a newly allocated array, so
                    // the stored array is not the caller's array object. An empty source array
                    // gives an empty stored array.
                    int len = attrs.LoadingViewAttrs.LoadingAttrs.ImageArray.Length;
                    Log.Info("TV.NUI", "LoadingAttrs.ImageArray, length = " + len);
                    imageItemAttrs.LoadingViewAttrs.LoadingAttrs.ImageArray = new string[len];
                    for (int i = 0; i < len; i++)
                    {
                        imageItemAttrs.LoadingViewAttrs.LoadingAttrs.ImageArray[i] =
                            attrs.LoadingViewAttrs.LoadingAttrs.ImageArray[i];
                    }
                }
                // FPS is copied separately from ImageArray, so a caller can change only the frame
                // rate and keep the stored image sequence.
                if (attrs.LoadingViewAttrs.LoadingAttrs.FPS != null)
                {
                    Log.Info("TV.NUI", "LoadingAttrs.FPS = " + attrs.LoadingViewAttrs.LoadingAttrs.FPS);
                    imageItemAttrs.LoadingViewAttrs.LoadingAttrs.FPS = attrs.LoadingViewAttrs.LoadingAttrs.FPS;
                }
            }
            if (attrs.LoadingViewAttrs.ProgressCircleAttrs != null)
            {
                if (attrs.LoadingViewAttrs.ProgressCircleAttrs.ImageList != null)
                {
                    // The count is read once and used as the loop bound. The source list is
                    // indexed directly, so it needs an indexer as well as Count.
                    int imageListCount = attrs.LoadingViewAttrs.ProgressCircleAttrs.ImageList.Count;
                    Log.Info("TV.NUI", "ProgressCircleAttrs.ImageList, count = " + imageListCount);

                    // An empty list is ignored rather than clearing the stored one. For example, a
                    // count of 0 keeps the old images, while a count of 3 clears them and adds the
                    // 3 new entries, so the list is replaced rather than appended to.
                    if (imageListCount > 0)
                    {
                        // First, clear the imageList
                        imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.ImageList.Clear();

                        for (int i = 0; i < imageListCount; i++)
                        {
                            imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.ImageList.Add(
                                attrs.LoadingViewAttrs.ProgressCircleAttrs.ImageList[i]);
                        }
                    }
                }

                // The state-text flag and the three text properties are merged one by one, each
                // only when set, so a caller can change the font colour alone and keep the stored
                // font family and point size.
                if (attrs.LoadingViewAttrs.ProgressCircleAttrs.StateTextEnable != null)
                {
                    imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.StateTextEnable =
                        attrs.LoadingViewAttrs.ProgressCircleAttrs.StateTextEnable;
                }
                if (attrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.FontFamily != null)
                {
                    imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.FontFamily =
                        attrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.FontFamily;
                }
                if (attrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.TextColor != null)
                {
                    imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.TextColor =
                        attrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.TextColor;
                }
                if (attrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.PointSize != null)
                {
                    imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.PointSize =
                        attrs.LoadingViewAttrs.ProgressCircleAttrs.TextAttrs.PointSize;
                }
            }
        }

        void UpdateInformationIconAttributes(Attributes attrs)
        {
            // Icon entries are merged by index. A null entry in the source array skips that slot
            // and keeps the stored entry for that index.
            if (attrs.InformationIconAttrs == null)
            {
                return;
            }

            Log.Info("TV.NUI", "update InformationIcon attributes");

            if (attrs.InformationIconAttrs.IconAttributesArray != null)
            {
                int arrayLen = attrs.InformationIconAttrs.IconAttributesArray.Length;
                // The count is clamped to four. For example, a source array of 6 entries merges
                // indexes 0 to 3 and ignores 4 and 5, and an array of 2 merges only indexes 0 and
                // 1. The stored array must hold a non-null entry at every index that is merged.
                if (arrayLen > 4) // cannot exceed the maximum value "4"
                {
                    arrayLen = 4;
                }

                for (int i = 0; i < arrayLen; i++)
                {
                    // Within one entry, Size, Position and URL are merged independently, so an
                    // entry that gives only a URL keeps the stored size and position.
                    if (attrs.InformationIconAttrs.IconAttributesArray[i] != null)
                    {
                        if (attrs.InformationIconAttrs.IconAttributesArray[i].Size != null)
                        {
                            imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size =
                                attrs.InformationIconAttrs.IconAttributesArray[i].Size;
                        }
                        if (attrs.InformationIconAttrs.IconAttributesArray[i].Position != null)
                        {
                            imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].Position =
                                attrs.InformationIconAttrs.IconAttributesArray[i].Position;
                        }
                        if (attrs.InformationIconAttrs.IconAttributesArray[i].URL != null)
                        {
                            imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].URL =
                                attrs.InformationIconAttrs.IconAttributesArray[i].URL;
                        }
                    }
                }
            }
        }

        void UpdateSubIconAttributes(Attributes attrs)
        {
            // Same merge rule as the other sections: a null SubIconAttrs is a no-op, and each of
            // its five fields overwrites the stored value only when it is set.
            if (attrs.SubIconAttrs == null)
            {
                return;
            }

            Log.Info("TV.NUI", "update SubIcon attributes");

            if (attrs.SubIconAttrs.Size != null)
            {
                imageItemAttrs.SubIconAttrs.Size = attrs.SubIconAttrs.Size;
            }
            if (attrs.SubIconAttrs.Position != null)
            {
                imageItemAttrs.SubIconAttrs.Position = attrs.SubIconAttrs.Position;
            }
            if (attrs.SubIconAttrs.URL != null)
            {
                imageItemAttrs.SubIconAttrs.URL = attrs.SubIconAttrs.URL;
            }
            if (attrs.SubIconAttrs.height != null)
            {
                imageItemAttrs.SubIconAttrs.height = attrs.SubIconAttrs.height;
            }
            if (attrs.SubIconAttrs.BackgroundColor != null)
            {
                imageItemAttrs.SubIconAttrs.BackgroundColor = attrs.SubIconAttrs.BackgroundColor;
            }
        }

        void UpdateAnimationAttributes(Attributes attrs)
        {
            // Twelve timing, scale and opacity values are copied one by one for the focus, select
            // and dim transitions. An unset value keeps what was stored before, so a caller can,
            // for example, change only FocusInScale.
            if (attrs.AnimationAttrs == null)
            {
                return;
            }

            Log.Info("TV.NUI", "update Animation attributes");

            if (attrs.AnimationAttrs.FocusInDuration != null)
            {
                imageItemAttrs.AnimationAttrs.FocusInDuration = attrs.AnimationAttrs.FocusInDuration;
            }
            if (attrs.AnimationAttrs.FocusInScale != null)
            {
                imageItemAttrs.AnimationAttrs.FocusInScale = attrs.AnimationAttrs.FocusInScale;
            }
            if (attrs.AnimationAttrs.FocusOutDuration != null)
            {
                imageItemAttrs.AnimationAttrs.FocusOutDuration = attrs.AnimationAttrs.FocusOutDuration;
            }
            if (attrs.AnimationAttrs.FocusOutScale != null)
            {
                imageItemAttrs.AnimationAttrs.FocusOutScale = attrs.AnimationAttrs.FocusOutScale;
            }
            if (attrs.AnimationAttrs.SelectedInDuration != null)
            {
                imageItemAttrs.AnimationAttrs.SelectedInDuration = attrs.AnimationAttrs.SelectedInDuration;
            }
            if (attrs.AnimationAttrs.SelectedInScale != null)
            {
                imageItemAttrs.AnimationAttrs.SelectedInScale = attrs.AnimationAttrs.SelectedInScale;
            }
            if (attrs.AnimationAttrs.SelectedOutDuration != null)
            {
                imageItemAttrs.AnimationAttrs.SelectedOutDuration = attrs.AnimationAttrs.SelectedOutDuration;
            }
            if (attrs.AnimationAttrs.SelectedOutScale != null)
            {
                imageItemAttrs.AnimationAttrs.SelectedOutScale = attrs.AnimationAttrs.SelectedOutScale;
            }
            if (attrs.AnimationAttrs.DimInDuration != null)
            {
                imageItemAttrs.AnimationAttrs.DimInDuration = attrs.AnimationAttrs.DimInDuration;
            }
            if (attrs.AnimationAttrs.DimInOpacity != null)
            {
                imageItemAttrs.AnimationAttrs.DimInOpacity = attrs.AnimationAttrs.DimInOpacity;
            }
            if (attrs.AnimationAttrs.DimOutDuration != null)
            {
                imageItemAttrs.AnimationAttrs.DimOutDuration = attrs.AnimationAttrs.DimOutDuration;
            }
            if (attrs.AnimationAttrs.DimOutOpacity != null)
            {
                imageItemAttrs.AnimationAttrs.DimOutOpacity = attrs.AnimationAttrs.DimOutOpacity;
            }
        }

        /// <summary>
        /// setting some internal variables....
        /// </summary>
        /// <param name="attrs"></param>
        void UpdateInternalAttributes(Attributes attrs)
        {
            // Unlike the section merges, there is no guard here, so attrs itself must be non-null.
            // Each layout and style value is copied only when set, and rootMargin is later read by
            // ApplyRootView.
            Log.Info("TV.NUI", "update internal attributes");

            if (attrs.rootMargin != null)
            {
                imageItemAttrs.rootMargin = attrs.rootMargin;
            }
            if (attrs.typeState != null)
            {
                imageItemAttrs.typeState = attrs.typeState;
            }
            if (attrs.mainTextStyle != null)
            {
                imageItemAttrs.mainTextStyle = attrs.mainTextStyle;
            }
            if (attrs.subText1Style != null)
            {
                imageItemAttrs.subText1Style = attrs.subText1Style;
            }
            if (attrs.subText2Style != null)
            {
                imageItemAttrs.subText2Style = attrs.subText2Style;
            }
            if (attrs.gap1ForMultiline03 != null)
            {
                imageItemAttrs.gap1ForMultiline03 = attrs.gap1ForMultiline03;
            }
            if (attrs.gap2ForMultiline03 != null)
            {
                imageItemAttrs.gap2ForMultiline03 = attrs.gap2ForMultiline03;
            }
            if (attrs.subIconYForMultiline03 != null)
            {
                imageItemAttrs.subIconYForMultiline03 = attrs.subIconYForMultiline03;
            }
        }

        void ApplyAttributes()
        {
            // The Apply methods shown in this part each return early when their view or settings
            // are absent, so the sequence goes on to the next step instead of stopping.
            Log.Info("TV.NUI", "Apply components attributes...");

            ApplyRootView();
            ApplyBGImage();
            ApplyMainImage();
            ApplyInlineBGImage();
            ApplySubIcon(); // Don't change the order. subIcon should be set after Image
            ApplySubImage();
            ApplyMainText();
            ApplySubText1();
            ApplySubText2();
            ApplyInformationIcon();
            ApplyProgressBar();
            ApplyLoadingView();
            ApplyAnimation();
        }

        void ApplyRootView()
        {
            // Does nothing until rootView exists. Otherwise it sizes rootView and records the same
            // size in rootSize.
            if (rootView == null)
            {
                return;
            }

            float thisWidth = Size.Width;
            float thisHeight = Size.Height;
            Log.Info("TV.NUI", "thisWidth = " + thisWidth + ", thisHeight = " + thisHeight);

            // rootMargin is read as four values in the order left, top, right, bottom, so it needs
            // at least four elements. For example, a Size of 400x300 with margins {10, 20, 10, 20}
            // gives 380x260. Margins that add up to more than the size give a negative dimension,
            // which is passed on unchanged.
            if (imageItemAttrs.rootMargin != null)
            {
                float left = imageItemAttrs.rootMargin[0];
                float top = imageItemAttrs.rootMargin[1];
                float right = imageItemAttrs.rootMargin[2];
                float bottom = imageItemAttrs.rootMargin[3];

                Log.Info("TV.NUI", "left = " + left + ", top = " + top + ", right = " + right + ", bottom = " + bottom);

                float rootWidth = thisWidth - left - right;
                float rootHeight = thisHeight - top - bottom;

                rootSize = new Size(rootWidth, rootHeight, 0);
                rootView.Size = new Size(rootWidth, rootHeight, 0);

                Log.Info("TV.NUI", "rootWidth = " + rootWidth + ", rootHeight = " + rootHeight);
            }
            else
            {
                // With no margin the root takes the control's full size, for example 400x300.
                rootSize = new Size(thisWidth, thisHeight, 0);
                rootView.Size = new Size(thisWidth, thisHeight, 0);
            }
        }

        void ApplyBGImage()
        {
            // Needs both the background settings and the backgroundImage view, otherwise nothing
            // changes.
            if (imageItemAttrs.BGImageAttrs == null || backgroundImage == null)
            {
                return;
            }
            Log.Info("TV.NUI", "Apply BackgroundImage");

            // URLArray slot 1 is used when focused and slot 0 otherwise, so the array needs at
            // least two elements when it is given. A null slot keeps whatever image the view
            // already shows.
            if (imageItemAttrs.BGImageAttrs.URLArray != null)
            {
                if (isFocused)
                {
                    if (imageItemAttrs.BGImageAttrs.URLArray[1] != null)
                    {
                        Log.Info("TV.NUI", "Focused, URL = " + imageItemAttrs.BGImageAttrs.URLArray[1]);
                        backgroundImage.SetImage(imageItemAttrs.BGImageAttrs.URLArray[1]);
                    }
                }
                else
                {
                    if (imageItemAttrs.BGImageAttrs.URLArray[0] != null)
                    {
                        Log.Info("TV.NUI", "Normal, URL = " + imageItemAttrs.BGImageAttrs.URLArray[0]);
                        backgroundImage.SetImage(imageItemAttrs.BGImageAttrs.URLArray[0]);
                    }
                }
            }
            // An explicit Size wins. borderArray is used only when Size is null, and with neither
            // set the view's size stays as it was.
            if (imageItemAttrs.BGImageAttrs.Size != null)
            {
                float width = imageItemAttrs.BGImageAttrs.Size.Width;
                float height = imageItemAttrs.BGImageAttrs.Size.Height;
                Log.Info("TV.NUI", "width = " + width + ", height = " + height);
                backgroundImage.Size = new Size(width, height, 0);
            }
            else if (imageItemAttrs.BGImageAttrs.borderArray != null)
            {
                // The border grows the control's own size by the margins for the current focus
                // state. For example, a Size of 300x200 with a focused border of {10, 5, 10, 5}
                // gives 320x210. A null entry for the current state leaves all four margins at
                // zero, which gives exactly the control size.
                float width = Size.Width;
                float height = Size.Height;
                float left = 0.0f;
                float top = 0.0f;
                float right = 0.0f;
                float bottom = 0.0f;

                if (isFocused)
                {
                    if (imageItemAttrs.BGImageAttrs.borderArray[1] != null)
                    {
                        left = imageItemAttrs.BGImageAttrs.borderArray[1][0];
                        top = imageItemAttrs.BGImageAttrs.borderArray[1][1];
                        right = imageItemAttrs.BGImageAttrs.borderArray[1][2];
                        bottom = imageItemAttrs.BGImageAttrs.borderArray[1][3];
                    }
                }
                else
                {
                    if (imageItemAttrs.BGImageAttrs.borderArray[0] != null)
                    {
                        left = imageItemAttrs.BGImageAttrs.borderArray[0][0];
                        top = imageItemAttrs.BGImageAttrs.borderArray[0][1];
                        right = imageItemAttrs.BGImageAttrs.borderArray[0][2];
                        bottom = imageItemAttrs.BGImageAttrs.borderArray[0][3];
                    }
                }

                Log.Info("TV.NUI", "isFocused = " + isFocused + ", width = " + width + ", height = " + height +
                    ", left = " + left + ", right = " + right + ", top = " + top + ", bottom = " + bottom);

                backgroundImage.Size = new Size(width + left + right, height + top + bottom, 0);
            }
        }

        void ApplyMainImage()
        {
            // Size and Position are applied only when they are set, so unset values keep the
            // view's current geometry.
            if (imageItemAttrs.MainImageAttrs == null || mainImage == null)
            {
                return;
            }
            Log.Info("TV.NUI", "Apply MainImage");

            if (imageItemAttrs.MainImageAttrs.Size != null)
            {
                float width = imageItemAttrs.MainImageAttrs.Size.Width;
                float height = imageItemAttrs.MainImageAttrs.Size.Height;
                Log.Info("TV.NUI", "width = " + width + ", height = " + height);
                mainImage.Size = new Size(width, height, 0);
            }
            if (imageItemAttrs.MainImageAttrs.Position != null)
            {
                float x = imageItemAttrs.MainImageAttrs.Position.X;
                float y = imageItemAttrs.MainImageAttrs.Position.Y;
                Log.Info("TV.NUI", "x = " + x + ", y = " + y);
                mainImage.Position = new Position(x, y, 0);
            }

            // The url may be changed by title or etc items...
            if (mainImageURL != null)
            {
                // A URL set from elsewhere in the control takes precedence over the one in the
                // settings.
                Log.Info("TV.NUI", "URL = " + mainImageURL);
                mainImage.SetImage(mainImageURL);
            }
            else
            {
                // On the first apply with no URL yet, the settings URL is shown and remembered in
                // mainImageURL. After that, later changes to MainImageAttrs.URL are not used as
                // long as mainImageURL stays non-null.
                if (imageItemAttrs.MainImageAttrs.URL != null)
                {
                    Log.Info("TV.NUI", "attrs.URL = " + imageItemAttrs.MainImageAttrs.URL);
                    mainImage.SetImage(imageItemAttrs.MainImageAttrs.URL);
                    mainImageURL = imageItemAttrs.MainImageAttrs.URL;
                }
            }
        }

        void ApplyInlineBGImage()
        {
            // Called before the null test, so the test sees whatever inlineBGImage holds after
            // initialization rather than its earlier value.
            InitializeInlineBGImage();

            if (imageItemAttrs.InlineBGImageAttrs == null || inlineBGImage == null)
            {
                return;
            }
            Log.Info("TV.NUI", "Apply InlineBGImage, isFocused = " + isFocused);

            if (imageItemAttrs.InlineBGImageAttrs.Size != null)
            {
                float width = imageItemAttrs.InlineBGImageAttrs.Size.Width;
                float height = imageItemAttrs.InlineBGImageAttrs.Size.Height;
                Log.Info("TV.NUI", "width = " + width + ", height = " + height);
                inlineBGImage.Size = new Size(width, height, 0);
            }
            if (imageItemAttrs.InlineBGImageAttrs.Position != null)
            {
                float x = imageItemAttrs.InlineBGImageAttrs.Position.X;
                float y = imageItemAttrs.InlineBGImageAttrs.Position.Y;
                Log.Info("TV.NUI", "x = " + x + ", y = " + y);
                inlineBGImage.Position = new Position(x, y, 0);
            }
            // A null URL leaves the current image in place, while size and position are still
            // updated.
            if (imageItemAttrs.InlineBGImageAttrs.URL != null)
            {
                string url = imageItemAttrs.InlineBGImageAttrs.URL;
                Log.Info("TV.NUI", "url = " + url);
                inlineBGImage.SetImage(url);
            }

            // Visibility is reset on every apply, so it follows the focus state at the time of the
            // call.
            EnableInlineBGImageShow();
        }

        void EnableInlineBGImageShow()
        {
            // The inline backdrop is visible only in the normal state: it is hidden while focused
            // and shown otherwise.
            if (inlineBGImage == null)
            {
                return;
            }
            if (isFocused) // showFocusImage
            {
                inlineBGImage.Hide();
            }
            else // showNormalImage
            {
                inlineBGImage.Show();
            }
        }

        void ApplySubImage()
        {
            // Only the three states listed below have a sub image. For any other state the method
            // does nothing, not even InitializeSubImage, so an existing subImage keeps its size,
            // image and visibility.
            TypeState state = StyleTypeState();
            Log.Info("TV.NUI", "state = " + state);
            switch (state)
            {
                case TypeState.WhiteSingleline01:
                case TypeState.WhiteMultiline01:
                case TypeState.WhiteMultiline05:
                    {
                        Log.Info("TV.NUI", "invoke Apply SubImage");

                        InitializeSubImage();

                        // This return leaves the whole method, not just the switch, so
                        // EnableSubImageShow is skipped as well.
                        if (imageItemAttrs.SubImageAttrs == null || subImage == null)
                        {
                            return;
                        }
                        Log.Info("TV.NUI", "Apply SubImage");

                        // These start at zero, but they reach the view only inside their branches.
                        // An unset Size or Position therefore leaves the view's current value
                        // instead of zeroing it.
                        float width = 0.0f;
                        float height = 0.0f;
                        float x = 0.0f;
                        float y = 0.0f;

                        if (imageItemAttrs.SubImageAttrs.Size != null)
                        {
                            width = imageItemAttrs.SubImageAttrs.Size.Width;
                            height = imageItemAttrs.SubImageAttrs.Size.Height;

                            Log.Info("TV.NUI", "width = " + width + ", height = " + height);
                            subImage.Size = new Size(width, height, 0);
                        }
                        if (imageItemAttrs.SubImageAttrs.Position != null)
                        {
                            x = imageItemAttrs.SubImageAttrs.Position.X;
                            y = imageItemAttrs.SubImageAttrs.Position.Y;

                            Log.Info("TV.NUI", "Position != null, x = " + x + ", y = " + y);
                            subImage.Position = new Position(x, y, 0);
                        }

                        // Uses the same URL rule as the main image: subImageURL wins, and the
                        // settings URL is adopted and stored only while subImageURL is null.
                        if (subImageURL != null)
                        {
                            Log.Info("TV.NUI", "subImageURL = " + subImageURL);
                            subImage.SetImage(subImageURL);
                        }
                        else
                        {
                            if (imageItemAttrs.SubImageAttrs.URL != null)
                            {
                                Log.Info("TV.NUI", "SubImageAttrs.URL = " + imageItemAttrs.SubImageAttrs.URL);
                                subImage.SetImage(imageItemAttrs.SubImageAttrs.URL);
                                subImageURL = imageItemAttrs.SubImageAttrs.URL;
                            }
                        }
                        // Visibility here depends on isSubImageEnabled rather than on focus.
                        EnableSubImageShow();
                        break;
                    }
            }
        }

        void EnableSubImageShow()
        {
            // Does nothing until subImage exists.
            if (subImage == null)
            {
                return;
            }

            Log.Info("TV.NUI", "isSubImageEnabled = " + isSubImageEnabled);
            // The flag decides visibility on its own. For example, with isSubImageEnabled false
            // the picture is hidden even though its size, position and image were just set.
            if (isSubImageEnabled)
            {
                subImage.Show();
            }
            else
            {
                subImage.Hide();
            }
        }
    }
}
