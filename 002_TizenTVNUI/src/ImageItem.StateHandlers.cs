/*
 * Pushes style attributes and runtime state into the tile's child views and animations.
 * ApplySubIcon and ApplyAnimation copy values from imageItemAttrs onto the corner icon and the six
 * prebuilt animations, using zero for any number that is unset. The Update*State methods react to
 * changes in focus, selection, enablement and loading. They restyle the text, refresh the
 * background, and start or stop the matching animations and indicators. The progress setters pass
 * stored nullable values on to the progress controls. The WhiteMultiline03 style gets its own
 * layout: its icon is pinned to the right edge, and subText1 is narrowed to fit beside it, both
 * worked out from rootSize and the style's two gaps.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public partial class ImageItem : Control
    {
        //SubIcon----------------------------------
        private void ApplySubIcon()
        {
            // ApplySubIcon does nothing for the six white styles tested below. WhiteMultiline03 is
            // not among them, so it passes through, and UpdateSubIconForStyle later replaces its
            // layout. With no style set, StyleTypeState returns None, which also passes.
            ImageItem.TypeState state = this.StyleTypeState();
            Tizen.Log.Info("TV.NUI", "state = " + (object)state);
            if (state == ImageItem.TypeState.WhiteSingleline01 || state == ImageItem.TypeState.WhiteSingleline02 || (state == ImageItem.TypeState.WhiteMultiline01 || state == ImageItem.TypeState.WhiteMultiline02) || (state == ImageItem.TypeState.WhiteMultiline04 || state == ImageItem.TypeState.WhiteMultiline05))
                return;
            Tizen.Log.Info("TV.NUI", "invoke Apply SubImage");
            // The attribute and handle checks run only after InitializeSubIcon, so an early return
            // still keeps whatever that call did. subIcon is compared as a BaseHandle.
            this.InitializeSubIcon();
            if (this.imageItemAttrs.SubIconAttrs == null || (BaseHandle) this.subIcon == (BaseHandle) null)
                return;
            Tizen.Log.Info("TV.NUI", "Apply SubIcon");
            // Size and Position are applied only when present. If either is omitted, the view
            // keeps its current value for it. The depth component is always 0.
            if ((object) this.imageItemAttrs.SubIconAttrs.Size != null)
            {
                float width = this.imageItemAttrs.SubIconAttrs.Size.Width;
                float height = this.imageItemAttrs.SubIconAttrs.Size.Height;
                Tizen.Log.Info("TV.NUI", "width = " + (object) width + ", height = " + (object) height);
                ((View) this.subIcon).Size = new Size(width, height, 0.0f);
            }
            if ((object) this.imageItemAttrs.SubIconAttrs.Position != null)
            {
                float x = this.imageItemAttrs.SubIconAttrs.Position.X;
                float y = this.imageItemAttrs.SubIconAttrs.Position.Y;
                Tizen.Log.Info("TV.NUI", "x = " + (object) x + ", y = " + (object) y);
                ((View) this.subIcon).Position = new Position(x, y, 0.0f);
            }
            // A URL already stored in subIconURL wins over the style's URL. When the style URL is
            // used, it is copied into subIconURL, so later calls keep showing that image even if
            // SubIconAttrs.URL changes afterwards.
            if (this.subIconURL != null)
            {
                Tizen.Log.Info("TV.NUI", "subIconURL = " + this.subIconURL);
                this.subIcon.SetImage(this.subIconURL);
            }
            else if (this.imageItemAttrs.SubIconAttrs.URL != null)
            {
                Tizen.Log.Info("TV.NUI", "attrs.URL = " + this.imageItemAttrs.SubIconAttrs.URL);
                this.subIcon.SetImage(this.imageItemAttrs.SubIconAttrs.URL);
                this.subIconURL = this.imageItemAttrs.SubIconAttrs.URL;
            }
            // The colour is copied channel by channel into a new Color. An absent BackgroundColor
            // leaves the icon's current background as it is.
            if ((object) this.imageItemAttrs.SubIconAttrs.BackgroundColor != null)
            {
                float r = this.imageItemAttrs.SubIconAttrs.BackgroundColor.R;
                float g = this.imageItemAttrs.SubIconAttrs.BackgroundColor.G;
                float b = this.imageItemAttrs.SubIconAttrs.BackgroundColor.B;
                float a = this.imageItemAttrs.SubIconAttrs.BackgroundColor.A;
                Tizen.Log.Info("TV.NUI", "BackgroundColor, r = " + (object) r + ", g = " + (object) g + ", b = " + (object) b + ", a = " + (object) a);
                ((View) this.subIcon).BackgroundColor = new Color(r, g, b, a);
            }
            // This runs last so that, for WhiteMultiline03, the computed size and position replace
            // the generic ones set above.
            this.UpdateSubIconForStyle();
        }

        //Animation--------------------------------
        private void ApplyAnimation()
        {
            // Configures the animations but does not play them; the Play* methods start them. Each
            // block reads an optional duration and target and uses 0 for either when unset. So a
            // missing FocusInScale gives a target scale of 0, and a missing duration gives a 0 ms
            // animation. Each animation handle is checked on its own, so any subset of them may
            // exist.
            if (this.imageItemAttrs.AnimationAttrs == null)
                return;
            Tizen.Log.Info("TV.NUI", "Apply Animation");
            if ((BaseHandle) this.focusInAni != (BaseHandle) null)
            {
                int length = 0;
                float targetScale = 0.0f;
                uint? nullable = this.imageItemAttrs.AnimationAttrs.FocusInDuration;
                if (nullable.HasValue)
                {
                    nullable = this.imageItemAttrs.AnimationAttrs.FocusInDuration;
                    length = (int) nullable.Value;
                }
                float? scale = this.imageItemAttrs.AnimationAttrs.FocusInScale;
                if (scale.HasValue)
                    targetScale = this.imageItemAttrs.AnimationAttrs.FocusInScale.Value;
                // The uint duration is converted to int before it is assigned. The scale target is
                // the same in X and Y with Z set to 0; for example, FocusInScale 1.1 gives
                // Size(1.1, 1.1, 0).
                this.focusInAni.Duration = length;
                this.focusInAni.AnimateTo((View) this, "Scale", (object) new Size(targetScale, targetScale, 0.0f), (AlphaFunction) null);
            }
            if ((BaseHandle) this.focusOutAni != (BaseHandle) null)
            {
                int length = 0;
                float targetScale = 0.0f;
                uint? nullable = this.imageItemAttrs.AnimationAttrs.FocusOutDuration;
                if (nullable.HasValue)
                {
                    nullable = this.imageItemAttrs.AnimationAttrs.FocusOutDuration;
                    length = (int) nullable.Value;
                }
                float? scale = this.imageItemAttrs.AnimationAttrs.FocusOutScale;
                if (scale.HasValue)
                    targetScale = this.imageItemAttrs.AnimationAttrs.FocusOutScale.Value;
                this.focusOutAni.Duration = length;
                this.focusOutAni.AnimateTo((View) this, "Scale", (object) new Size(targetScale, targetScale, 0.0f), (AlphaFunction) null);
            }
            if ((BaseHandle) this.selectedInAni != (BaseHandle) null)
            {
                int length = 0;
                float targetScale = 0.0f;
                uint? nullable = this.imageItemAttrs.AnimationAttrs.SelectedInDuration;
                if (nullable.HasValue)
                {
                    nullable = this.imageItemAttrs.AnimationAttrs.SelectedInDuration;
                    length = (int) nullable.Value;
                }
                float? scale = this.imageItemAttrs.AnimationAttrs.SelectedInScale;
                if (scale.HasValue)
                    targetScale = this.imageItemAttrs.AnimationAttrs.SelectedInScale.Value;
                this.selectedInAni.Duration = length;
                this.selectedInAni.AnimateTo((View) this, "Scale", (object) new Size(targetScale, targetScale, 0.0f), (AlphaFunction) null);
            }
            if ((BaseHandle) this.selectedOutAni != (BaseHandle) null)
            {
                int length = 0;
                float targetScale = 0.0f;
                uint? nullable = this.imageItemAttrs.AnimationAttrs.SelectedOutDuration;
                if (nullable.HasValue)
                {
                    nullable = this.imageItemAttrs.AnimationAttrs.SelectedOutDuration;
                    length = (int) nullable.Value;
                }
                float? scale = this.imageItemAttrs.AnimationAttrs.SelectedOutScale;
                if (scale.HasValue)
                    targetScale = this.imageItemAttrs.AnimationAttrs.SelectedOutScale.Value;
                this.selectedOutAni.Duration = length;
                this.selectedOutAni.AnimateTo((View) this, "Scale", (object) new Size(targetScale, targetScale, 0.0f), (AlphaFunction) null);
            }
            // The dim animations drive Opacity instead of Scale. PlayDimAnimation plays dimInAni
            // when the item becomes disabled and dimOutAni when it is enabled again. So
            // DimInOpacity is the disabled target and DimOutOpacity the enabled one.
            if ((BaseHandle) this.dimInAni != (BaseHandle) null)
            {
                int length = 0;
                float targetOpacity = 0.0f;
                uint? nullable = this.imageItemAttrs.AnimationAttrs.DimInDuration;
                if (nullable.HasValue)
                {
                    nullable = this.imageItemAttrs.AnimationAttrs.DimInDuration;
                    length = (int) nullable.Value;
                }
                float? opacity = this.imageItemAttrs.AnimationAttrs.DimInOpacity;
                if (opacity.HasValue)
                    targetOpacity = this.imageItemAttrs.AnimationAttrs.DimInOpacity.Value;
                this.dimInAni.Duration = length;
                this.dimInAni.AnimateTo((View) this, "Opacity", (object) targetOpacity, (AlphaFunction) null);
            }
            if (!((BaseHandle) this.dimOutAni != (BaseHandle) null))
                return;
            int length1 = 0;
            float dimOutOpacity = 0.0f;
            uint? nullable1 = this.imageItemAttrs.AnimationAttrs.DimOutDuration;
            if (nullable1.HasValue)
            {
                nullable1 = this.imageItemAttrs.AnimationAttrs.DimOutDuration;
                length1 = (int) nullable1.Value;
            }
            float? opacity1 = this.imageItemAttrs.AnimationAttrs.DimOutOpacity;
            if (opacity1.HasValue)
                dimOutOpacity = this.imageItemAttrs.AnimationAttrs.DimOutOpacity.Value;
            this.dimOutAni.Duration = length1;
            this.dimOutAni.AnimateTo((View) this, "Opacity", (object) dimOutOpacity, (AlphaFunction) null);
        }

        //State control
        private void UpdateFocusedState()
        {
            // A focus change restyles all three texts and refreshes the background image. The
            // focus scale animation is not started here; PlayFocosedAnimation does that.
            Tizen.Log.Info("TV.NUI", "isFocused = " + (object) this.isFocused);
            this.UpdateTextStyleByState();
            this.ApplyBGImage();
            this.EnableInlineBGImageShow();
        }

        /// <summary>
        /// A selection change only restyles the text; PlaySelectedAnimation handles the scale
        /// change.
        /// </summary>
        private void UpdateSelectedState()
        {
            Tizen.Log.Info("TV.NUI", "isSelected = " + (object) this.isSelected);
            this.UpdateTextStyleByState();
        }

        /// <summary>
        /// An enablement change restyles the text and immediately runs the dim animation that
        /// matches isEnabled.
        /// </summary>
        private void UpdateEnabledState()
        {
            Tizen.Log.Info("TV.NUI", "isEnabled = " + (object) this.isEnabled);
            this.UpdateTextStyleByState();
            this.PlayDimAnimation();
        }

        private void PlayFocosedAnimation()
        {
            Tizen.Log.Info("TV.NUI", "isFocused = " + (object) this.isFocused);
            // The opposite animation is stopped first, and only if it is playing, so two
            // animations never drive Scale at the same time. After that the matching animation is
            // played.
            if (this.isFocused)
            {
                if ((BaseHandle) this.focusOutAni != (BaseHandle) null && this.focusOutAni.State == Animation.States.Playing)
                    this.focusOutAni.Stop();
                if ((BaseHandle) this.focusInAni != (BaseHandle) null)
                    this.focusInAni.Play();
            }
            else
            {
                if ((BaseHandle) this.focusInAni != (BaseHandle) null && this.focusInAni.State == Animation.States.Playing)
                    this.focusInAni.Stop();
                if (!((BaseHandle) this.focusOutAni != (BaseHandle) null))
                    return;
                this.focusOutAni.Play();
            }
        }

        private void PlaySelectedAnimation()
        {
            Tizen.Log.Info("TV.NUI", "isSelected = " + (object) this.isSelected);
            // Same pattern as focus: stop the opposite animation if it is running, then play
            // selectedInAni when selected or selectedOutAni when not.
            if (this.isSelected)
            {
                if ((BaseHandle) this.selectedOutAni != (BaseHandle) null && this.selectedOutAni.State == Animation.States.Playing)
                    this.selectedOutAni.Stop();
                if ((BaseHandle) this.selectedInAni != (BaseHandle) null)
                    this.selectedInAni.Play();
            }
            else
            {
                if ((BaseHandle) this.selectedInAni != (BaseHandle) null && this.selectedInAni.State == Animation.States.Playing)
                    this.selectedInAni.Stop();
                if (!((BaseHandle) this.selectedOutAni != (BaseHandle) null))
                    return;
                this.selectedOutAni.Play();
            }
        }

        private void PlayDimAnimation()
        {
            Tizen.Log.Info("TV.NUI", "isEnabled = " + (object) this.isEnabled);
            // Being disabled means dimming in. A disabled item plays dimInAni and an enabled one
            // plays dimOutAni, and in each case the other animation is stopped first if it is
            // still running.
            if (!this.isEnabled)
            {
                if ((BaseHandle) this.dimOutAni != (BaseHandle) null && this.dimOutAni.State == Animation.States.Playing)
                    this.dimOutAni.Stop();
                if (!((BaseHandle) this.dimInAni != (BaseHandle) null))
                    return;
                this.dimInAni.Play();
            }
            else
            {
                if ((BaseHandle) this.dimInAni != (BaseHandle) null && this.dimInAni.State == Animation.States.Playing)
                    this.dimInAni.Stop();
                if (!((BaseHandle) this.dimOutAni != (BaseHandle) null))
                    return;
                this.dimOutAni.Play();
            }
        }

        private ImageItem.TypeState StyleTypeState()
        {
            // Returns None when the style has no typeState, so a caller checking for a specific
            // style treats an unset style as matching none of them.
            ImageItem.TypeState state = ImageItem.TypeState.None;
            ImageItem.TypeState? typeState = this.imageItemAttrs.typeState;
            if (typeState.HasValue)
            {
                state = this.imageItemAttrs.typeState.Value;
                Tizen.Log.Info("TV.NUI", "state = " + (object) state);
            }
            return state;
        }

        private ImageItem.EnableSubImageState SubImageState()
        {
            Tizen.Log.Info("TV.NUI", "isSubImageEnabled = " + (object) this.isSubImageEnabled);
            // Maps the isSubImageEnabled flag to Show or Hide, with Hide as the default.
            ImageItem.EnableSubImageState subImageState = ImageItem.EnableSubImageState.Hide;
            if (this.isSubImageEnabled)
                subImageState = ImageItem.EnableSubImageState.Show;
            return subImageState;
        }

        private void UpdateSubImageForStyle()
        {
            // Re-applies the text views each style uses: WhiteSingleline01 gets only the main
            // text, WhiteMultiline01 gets main text and subText1, and WhiteMultiline05 gets all
            // three. Every other style returns without touching any text.
            ImageItem.TypeState state = this.StyleTypeState();
            if (state == ImageItem.TypeState.WhiteSingleline01)
            {
                Tizen.Log.Info("TV.NUI", "state = " + (object) state);
                this.ApplyMainText();
            }
            else if (state == ImageItem.TypeState.WhiteMultiline01)
            {
                Tizen.Log.Info("TV.NUI", "state = " + (object) state);
                this.ApplyMainText();
                this.ApplySubText1();
            }
            else
            {
                if (state != ImageItem.TypeState.WhiteMultiline05)
                    return;
                Tizen.Log.Info("TV.NUI", "state = " + (object) state);
                this.ApplyMainText();
                this.ApplySubText1();
                this.ApplySubText2();
            }
        }

        private void UpdateSubText1ForStyle()
        {
            // Runs only for WhiteMultiline03, and only when the text attributes, the icon
            // attributes and the subText1 view all exist. subText1 gets the width left over after
            // the icon: the root width minus two outer gaps (gap1), the gap between icon and text
            // (gap2), and the icon width.
            if (this.StyleTypeState() != ImageItem.TypeState.WhiteMultiline03 || this.imageItemAttrs.SubText1Attrs == null || (this.imageItemAttrs.SubIconAttrs == null || (BaseHandle) this.subText1 == (BaseHandle) null))
                return;
            Tizen.Log.Info("TV.NUI", "update subText1 size for Style: WhiteMultiline03");
            float iconHeight = 0.0f;
            float? nullable = this.imageItemAttrs.SubIconAttrs.height;
            if (nullable.HasValue)
                iconHeight = this.imageItemAttrs.SubIconAttrs.height.Value;
            // If subIconWidth has not been cached yet, the icon width falls back to the icon
            // height, which is the same square size UpdateSubIconForStyle stores.
            float iconWidth = iconHeight;
            nullable = this.subIconWidth;
            if (nullable.HasValue)
                iconWidth = this.subIconWidth.Value;
            float textHeight = 0.0f;
            nullable = this.imageItemAttrs.SubText1Attrs.height;
            if (nullable.HasValue)
                textHeight = this.imageItemAttrs.SubText1Attrs.height.Value;
            float gap1 = 0.0f;
            nullable = this.imageItemAttrs.gap1ForMultiline03;
            if (nullable.HasValue)
                gap1 = this.imageItemAttrs.gap1ForMultiline03.Value;
            float gap2 = 0.0f;
            nullable = this.imageItemAttrs.gap2ForMultiline03;
            if (nullable.HasValue)
                gap2 = this.imageItemAttrs.gap2ForMultiline03.Value;
            float width = this.rootSize.Width;
            float height = this.rootSize.Height;
            // Example: a root width of 400, gap1 of 20, gap2 of 10 and an icon width of 40 give
            // 400 - 40 - 10 - 40 = 310. The height comes straight from SubText1Attrs.height, or 0
            // when that is unset.
            float textWidth = (float) ((double) width - (double) gap1 * 2.0 - (double) gap2 - (double) iconWidth);
            ((View) this.subText1).Size = new Size(textWidth, textHeight, 0.0f);
            Tizen.Log.Info("TV.NUI", "textWidth = " + (object) textWidth + ", textHeight = " + (object) textHeight);
            // Text set at runtime in subText1Content takes precedence, and the style's text is the
            // fallback. If neither is set, the view keeps its existing text.
            if (this.subText1Content != null)
            {
                this.subText1.Text = this.subText1Content;
            }
            else
            {
                if (this.imageItemAttrs.SubText1Attrs.Text == null)
                    return;
                this.subText1.Text = this.imageItemAttrs.SubText1Attrs.Text;
            }
        }

        private void UpdateSubIconForStyle()
        {
            // For WhiteMultiline03 only, places the icon at the right edge of the root, gap1 in
            // from that edge, at a fixed Y taken from the style.
            if (this.StyleTypeState() != ImageItem.TypeState.WhiteMultiline03 || this.imageItemAttrs.SubIconAttrs == null || (BaseHandle) this.subIcon == (BaseHandle) null)
                return;
            Tizen.Log.Info("TV.NUI", "update subIcon size & position for Style: WhiteMultiline03");
            float iconHeight = 0.0f;
            float? nullable = this.imageItemAttrs.SubIconAttrs.height;
            if (nullable.HasValue)
                iconHeight = this.imageItemAttrs.SubIconAttrs.height.Value;
            float iconWidth = iconHeight;
            nullable = this.subIconWidth;
            // The first call caches the icon height as subIconWidth, which makes the icon square.
            // A width already stored there is kept, so later calls and UpdateSubText1ForStyle
            // reuse it.
            if (nullable.HasValue)
            {
                iconWidth = this.subIconWidth.Value;
            }
            else
            {
                this.subIconWidth = new float?(iconHeight);
            }
            float gap1 = 0.0f;
            nullable = this.imageItemAttrs.gap1ForMultiline03;
            if (nullable.HasValue)
                gap1 = this.imageItemAttrs.gap1ForMultiline03.Value;
            float gap2 = 0.0f;
            nullable = this.imageItemAttrs.gap2ForMultiline03;
            if (nullable.HasValue)
                gap2 = this.imageItemAttrs.gap2ForMultiline03.Value;
            float rootWidth = this.rootSize.Width;
            float height = this.rootSize.Height;
            ((View) this.subIcon).Size = new Size(iconWidth, iconHeight, 0.0f);
            // Example: a root width of 400, gap1 of 20 and an icon width of 40 give x = 340, so
            // the icon's right edge sits 20 from the root's right edge. Y is
            // subIconYForMultiline03, or 0 when unset.
            float x = rootWidth - gap1 - iconWidth;
            float y = 0.0f;
            nullable = this.imageItemAttrs.subIconYForMultiline03;
            if (nullable.HasValue)
                y = this.imageItemAttrs.subIconYForMultiline03.Value;
            ((View) this.subIcon).Position = new Position(x, y, 0.0f);
            Tizen.Log.Info("TV.NUI", "width = " + (object) iconWidth + ", height = " + (object) iconHeight + ", x = " + (object) x + ", y = " + (object) y);
        }

        private void UpdateLoadingState()
        {
            Tizen.Log.Info("TV.NUI", "update LoadingView, isLoadingEnabled = " + (object) this.isLoadingEnabled + ", loadingType = " + (object) this.loadingType);
            // Whenever loading is enabled, the root view is shown. loadingType then picks one of
            // the two indicators and hides the other. For any other loadingType, the root is shown
            // but neither indicator changes.
            if (this.isLoadingEnabled)
            {
                if ((BaseHandle) this.loadingRootView != (BaseHandle) null)
                    this.loadingRootView.Show();
                if (this.loadingType == ImageItem.LoadingTypes.Loading)
                {
                    if ((BaseHandle) this.loading != (BaseHandle) null)
                    {
                        this.loading.Show();
                        // The spinner is shown and played together, so it is both visible and
                        // animating.
                        this.loading.Play();
                    }
                    if (!((BaseHandle) this.progressCircle != (BaseHandle) null))
                        return;
                    this.progressCircle.Hide();
                }
                else
                {
                    if (this.loadingType != ImageItem.LoadingTypes.ProgressCircle)
                        return;
                    if ((BaseHandle) this.progressCircle != (BaseHandle) null)
                        this.progressCircle.Show();
                    if (!((BaseHandle) this.loading != (BaseHandle) null))
                        return;
                    // The spinner is stopped before it is hidden, so it does not keep running
                    // while invisible.
                    this.loading.Stop();
                    this.loading.Hide();
                }
            }
            else
            {
                // Disabling loading hides the root and both indicators, and stops the spinner,
                // whatever loadingType is set.
                if ((BaseHandle) this.loadingRootView != (BaseHandle) null)
                    this.loadingRootView.Hide();
                if ((BaseHandle) this.loading != (BaseHandle) null)
                {
                    this.loading.Stop();
                    this.loading.Hide();
                }
                if (!((BaseHandle) this.progressCircle != (BaseHandle) null))
                    return;
                this.progressCircle.Hide();
            }
        }

        private void UpdateProgressCircleMaxValue()
        {
            // The stored max value is passed on only when one has been set and the progress circle
            // exists; otherwise the call does nothing. That makes the call harmless before the
            // control exists, and it can be repeated once the control is there.
            if (!this.progressCircleMaxValue.HasValue || (BaseHandle) this.progressCircle == (BaseHandle) null)
                return;
            Tizen.Log.Info("TV.NUI", "update ProgressCircle max value = " + (object) this.progressCircleMaxValue.Value);
            this.progressCircle.MaxValue = this.progressCircleMaxValue.Value;
        }

        private void UpdateProgressCircleCurrentValue()
        {
            // Same rule as for the max value: an unset value or a missing control means nothing
            // changes. The value is passed on as it is, with no check against MaxValue here.
            if (!this.progressCircleCurrentValue.HasValue || (BaseHandle) this.progressCircle == (BaseHandle) null)
                return;
            Tizen.Log.Info("TV.NUI", "update ProgressCircle current value = " + (object) this.progressCircleCurrentValue.Value);
            this.progressCircle.CurrentValue = this.progressCircleCurrentValue.Value;
        }

        private void UpdateProgressBarMaxValue()
        {
            // The three progress bar setters follow the same pattern, each updating one property
            // only when its nullable field has a value and progressBar exists. Min, max and
            // current are sent independently, so the order in which they are set is up to the
            // caller.
            if (!this.progressBarMaxValue.HasValue || (BaseHandle) this.progressBar == (BaseHandle) null)
                return;
            Tizen.Log.Info("TV.NUI", "update ProgressBar max value = " + (object) this.progressBarMaxValue.Value);
            this.progressBar.MaxValue = this.progressBarMaxValue.Value;
        }

        private void UpdateProgressBarMinValue()
        {
            if (!this.progressBarMinValue.HasValue || (BaseHandle) this.progressBar == (BaseHandle) null)
                return;
            Tizen.Log.Info("TV.NUI", "update ProgressBar min value = " + (object) this.progressBarMinValue.Value);
            this.progressBar.MinValue = this.progressBarMinValue.Value;
        }

        private void UpdateProgressBarCurrentValue()
        {
            if (!this.progressBarCurrentValue.HasValue || (BaseHandle) this.progressBar == (BaseHandle) null)
                return;
            Tizen.Log.Info("TV.NUI", "update ProgressBar current value = " + (object) this.progressBarCurrentValue.Value);
            this.progressBar.CurrentValue = this.progressBarCurrentValue.Value;
        }

        private void UpdateTextStyleByState()
        {
            // Refreshes all three text views so that each one picks up the current focused,
            // selected and enabled flags.
            this.UpdateMainTextStyleByState();
            this.UpdateSubText1StyleByState();
            this.UpdateSubText2StyleByState();
        }
    }
}
