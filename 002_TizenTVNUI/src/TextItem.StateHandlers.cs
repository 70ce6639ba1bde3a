/*
 * The state handlers and the animation and component passes of TextItem: a change of focus,
 * selection or enablement restyles the texts and plays the matching animation built from
 * AnimationAttrs; the WhiteSingleline06 layout places the chosen trailing control (progress bar,
 * switch or slider) and hands it the values stored on the item.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public partial class TextItem : Control
    {
        private TypeState StyleTypeState()
        {
            return textItemAttrs.typeState ?? TypeState.None;
        }

        private void UpdateTextsByState()
        {
            // Both texts are restyled before any animation starts, so the three state handlers
            // below show the new font styles from the first animation frame.
            UpdateMainTextFontStyleByState();
            UpdateIconTextFontStyleByState();
        }

        private void UpdateFocusedState()
        {
            Tizen.Log.Info("TV.NUI", "isFocused = " + isFocused);
            UpdateTextsByState();
            // The background image and size are switched to match the new focus state before the
            // focus animation starts.
            ApplyBgViewAttrs();
            // The first argument plays and the second is stopped if it is running. Gaining focus
            // plays focusInAni and stops focusOutAni, and losing focus does the reverse.
            PlayStateAnimation(isFocused ? focusInAni : focusOutAni, isFocused ? focusOutAni : focusInAni);
        }

        private void UpdateSelectedState()
        {
            Tizen.Log.Info("TV.NUI", "isSelected = " + isSelected);
            UpdateTextsByState();
            PlayStateAnimation(isSelected ? selectedInAni : selectedOutAni, isSelected ? selectedOutAni : selectedInAni);
        }

        private void UpdateEnabledState()
        {
            Tizen.Log.Info("TV.NUI", "isEnabled = " + isEnabled);
            UpdateTextsByState();
            // Enabling plays dimOutAni and stops dimInAni; disabling plays dimInAni and stops
            // dimOutAni.
            PlayStateAnimation(isEnabled ? dimOutAni : dimInAni, isEnabled ? dimInAni : dimOutAni);
        }

        /// <summary>
        /// The opposite animation is stopped only while it is playing, so it cannot keep running
        /// against the new one. A null play animation is skipped.
        /// </summary>
        private static void PlayStateAnimation(Animation play, Animation stop)
        {
            if (stop != null && stop.State == Animation.States.Playing)
            {
                stop.Stop();
            }
            play?.Play();
        }

        private void ApplyAnimationAttrs()
        {
            AnimationAttributes a = textItemAttrs.AnimationAttrs;
            // Without animation settings, or while focusInAni is null, nothing is rebuilt and the
            // animations keep their earlier contents.
            if (a == null || focusInAni == null)
            {
                return;
            }
            Tizen.Log.Info("TV.NUI", "Apply Animation Attributes");
            // The focus animations scale the item itself and fade backgroundView, each with its
            // own duration.
            SetAnimation(focusInAni, this, "Scale", a.FocusInScale, a.FocusedInScaleDuration, backgroundView, a.FocusInOpacity, a.FocusedInOpacityDuration);
            SetAnimation(focusOutAni, this, "Scale", a.FocusOutScale, a.FocusedOutScaleDuration, backgroundView, a.FocusOutOpacity, a.FocusedOutOpacityDuration);
            // The dim animations fade the whole item, and both use one shared duration.
            SetAnimation(dimInAni, this, "Opacity", a.DimInOpacity, a.DimOpacityDuration, null, null, null);
            SetAnimation(dimOutAni, this, "Opacity", a.DimOutOpacity, a.DimOpacityDuration, null, null, null);
            // A missing selected duration counts as zero. The check icon fades over the sum of the
            // two, for example 150 + 250 = 400.
            uint first = a.SelectedDurationFirst ?? 0, second = a.SelectedDurationSecond ?? 0;
            SetAnimation(selectedInAni, checkIcon, "Opacity", a.SelectedInOpacity, first + second, null, null, null);
            SetAnimation(selectedOutAni, checkIcon, "Opacity", a.SelectedOutOpacity, first + second, null, null, null);
            // Only selectedInAni gets the two-step scale. It scales to the first value from 0 to
            // first, then to the second value from first to first + second. These entries are
            // added after SetAnimation has cleared the animation, so they are kept.
            if (a.SelectedScaleFirst.HasValue && a.SelectedScaleSecond.HasValue)
            {
                float s1 = a.SelectedScaleFirst.Value, s2 = a.SelectedScaleSecond.Value;
                selectedInAni.AnimateTo(this, "Scale", new Vector3(s1, s1, 1), 0, (int)first);
                selectedInAni.AnimateTo(this, "Scale", new Vector3(s2, s2, 1), (int)first, (int)(first + second));
            }
        }

        private static void SetAnimation(Animation ani, View target, string property, float? value, uint? duration, View opacityTarget, float? opacity, uint? opacityDuration)
        {
            // Clear drops entries from an earlier apply so they do not pile up. The duration is
            // the longer of the two, for example scale 200 and opacity 300 give 300.
            ani.Clear();
            ani.Duration = (int)System.Math.Max(duration ?? 0, opacityDuration ?? 0);
            if (target != null && value.HasValue)
            {
                // Scale takes a Vector3 with z fixed at 1, and other properties take the float
                // directly.
                object end = property == "Scale" ? new Vector3(value.Value, value.Value, 1) : (object)value.Value;
                ani.AnimateTo(target, property, end, 0, (int)(duration ?? 0));
            }
            // The opacity entry is added only when both a view and a value are given. The dim and
            // selected calls pass null, so they skip it.
            if (opacityTarget != null && opacity.HasValue)
            {
                ani.AnimateTo(opacityTarget, "Opacity", opacity.Value, 0, (int)(opacityDuration ?? 0));
            }
        }

        private void ApplyComponentCommonAttrs()
        {
            ViewAttributes viewAttrs = null;
            View component = null;
            // Only the group for the chosen componentTypes is used. A chosen type without its
            // attribute group leaves the control untouched.
            if (componentTypes == ComponentTypes.ProgressBar && textItemAttrs.ProgressBarViewAttrs != null)
            {
                InitializeProgressBar(textItemAttrs.ProgressBarViewAttrs.style);
                viewAttrs = textItemAttrs.ProgressBarViewAttrs;
                component = progressBar;
            }
            else if (componentTypes == ComponentTypes.Switch && textItemAttrs.SwitchViewAttrs != null)
            {
                InitializeSwitch(textItemAttrs.SwitchViewAttrs.style);
                viewAttrs = textItemAttrs.SwitchViewAttrs;
                component = switchObj;
            }
            else if (componentTypes == ComponentTypes.Slider && textItemAttrs.SliderViewAttrs != null)
            {
                InitializeSlider(textItemAttrs.SliderViewAttrs.style);
                viewAttrs = textItemAttrs.SliderViewAttrs;
                component = slider;
            }
            if (component == null)
            {
                return;
            }
            Tizen.Log.Info("TV.NUI", "Apply Component Common Attributes");
            if (viewAttrs.Size != null)
            {
                // componentWidth keeps the control's right edge fixed. For example, x 1500 with
                // width 200 and componentWidth 120 gives x = 1500 + 200 - 120 = 1580. Position is
                // applied as given only when no Size is set.
                float width = componentWidth ?? viewAttrs.Size.Width;
                component.Size = new Size(width, viewAttrs.Size.Height, 0);
                if (viewAttrs.Position != null)
                {
                    component.Position = new Position(viewAttrs.Position.X + viewAttrs.Size.Width - width, viewAttrs.Position.Y, 0);
                }
            }
            else if (viewAttrs.Position != null)
            {
                component.Position = viewAttrs.Position;
            }
        }

        private void ApplyComponentsSelfAttrs()
        {
            Tizen.Log.Info("TV.NUI", "Apply Component Self Attributes");
            // These updates run for every control kind, whichever componentTypes is chosen. The
            // progress bar's max and min are set before its current value.
            UpdateProgressBarMaxValue();
            UpdateProgressBarMinValue();
            UpdateProgressBarCurrentValue();
            UpdateSwitchState();
            UpdateSliderCurrentValue();
        }
    }
}
