/*
 * Three private helpers copy style settings from imageItemAttrs onto the item's child views: the
 * progress bar, the loading view (its root view, the loading child and the progress circle) and
 * the main text. Each helper makes sure its child exists or skips work when it does not, then
 * applies only the settings that are non-null, so anything the style leaves out keeps its current
 * value on the view. For progress bar values and the caption text, values held on the item itself
 * take priority over the style's values. Caption size and position come either from one fixed
 * value or from an array indexed by SubImageState().
 */
using Tizen.NUI.BaseComponents;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    public partial class ImageItem : Control
    {
        /// <summary>
        /// Apply the progressbar.
        /// </summary>
        private void ApplyProgressBar()
        {
            // The state is read before anything is created, because in the WhiteSingleline01 state
            // the method returns before InitializeProgressBar, so no progress bar is created or
            // changed and any existing one keeps its previous settings and visibility.
            TypeState currentState = this.StyleTypeState();
            Tizen.Log.Info("TV.NUI", "state = " + currentState);
            if (currentState == TypeState.WhiteSingleline01)
            {
                return;
            }
            // Initialization runs before the null checks below, so progressBar may be created
            // here; if it is still null afterwards, or the style has no ProgressBarViewAttrs,
            // nothing else in this method runs, including the Show or Hide call at the end.
            InitializeProgressBar();
            if ((imageItemAttrs.ProgressBarViewAttrs != null) && (this.progressBar != null))
            {
                Tizen.Log.Info("TV.NUI", "Apply ProgressBar");
                // Size and position are applied even when ProgressBarAttrs is null; depth is
                // always set to 0 because the bar is laid out in two dimensions.
                if (imageItemAttrs.ProgressBarViewAttrs.Size != null)
                {
                    float width = imageItemAttrs.ProgressBarViewAttrs.Size.Width;
                    float height = imageItemAttrs.ProgressBarViewAttrs.Size.Height;
                    Tizen.Log.Info("TV.NUI", "width= " + width + ", height = " + height);
                    progressBar.Size = new Tizen.NUI.Size(width, height, 0.0f);
                }

                if (imageItemAttrs.ProgressBarViewAttrs.Position != null)
                {
                    float x = imageItemAttrs.ProgressBarViewAttrs.Position.X;
                    float y = imageItemAttrs.ProgressBarViewAttrs.Position.Y;
                    Tizen.Log.Info("TV.NUI", "x = " + x + ", y = " + y);
                    progressBar.Position = new Tizen.NUI.Position(x, y, 0.0f);
                }

                // Direction, colours and the value range are nested under ProgressBarAttrs, so a
                // style that gives only size and position leaves all of these unchanged on the
                // bar.
                if (imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs != null)
                {
                    if (imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.Direction != null)
                    {
                        Tizen.Log.Info("TV.NUI", "Direction = " + imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.Direction);
                        progressBar.Direction = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.Direction.Value;
                    }

                    if (imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.TrackColor != null)
                    {
                        float r = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.TrackColor.R;
                        float g = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.TrackColor.G;
                        float b = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.TrackColor.B;
                        float a = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.TrackColor.A;
                        Tizen.Log.Info("TV.NUI", "TrackColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                        progressBar.TrackColor = new Tizen.NUI.Color(r, g, b, a);
                    }

                    if (imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.ProgressColor != null)
                    {
                        float r = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.ProgressColor.R;
                        float g = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.ProgressColor.G;
                        float b = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.ProgressColor.B;
                        float a = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.ProgressColor.A;
                        Tizen.Log.Info("TV.NUI", "ProgressColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                        progressBar.ProgressColor = new Tizen.NUI.Color(r, g, b, a);
                    }

                    // A value stored on the item wins over the style; for example, with
                    // progressBarMaxValue 200 and a style MaxValue of 100, the bar gets 200. The
                    // style value is used only when the item field is null, and if both are null
                    // the bar keeps its current maximum. MinValue and CurrentValue below follow
                    // the same rule.
                    if (progressBarMaxValue != null)
                    {
                        Tizen.Log.Info("TV.NUI", "progressBarMaxValue = " + progressBarMaxValue);
                        progressBar.MaxValue = progressBarMaxValue.Value;
                    }
                    else if (imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.MaxValue != null)
                    {
                        Tizen.Log.Info("TV.NUI", "MaxValue = " + imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.MaxValue);
                        progressBar.MaxValue = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.MaxValue.Value;
                    }

                    if (progressBarMinValue != null)
                    {
                        Tizen.Log.Info("TV.NUI", "progressBarMinValue = " + progressBarMinValue);
                        progressBar.MinValue = progressBarMinValue.Value;
                    }
                    else if (imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.MinValue != null)
                    {
                        Tizen.Log.Info("TV.NUI", "MinValue = " + imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.MinValue);
                        progressBar.MinValue = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.MinValue.Value;
                    }

                    if (progressBarCurrentValue != null)
                    {
                        Tizen.Log.Info("TV.NUI", "progressBarCurrentValue = " + progressBarCurrentValue);
                        progressBar.CurrentValue = progressBarCurrentValue.Value;
                    }
                    else if (imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.CurValue != null)
                    {
                        Tizen.Log.Info("TV.NUI", "CurValue = " + imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.CurValue);
                        progressBar.CurrentValue = imageItemAttrs.ProgressBarViewAttrs.ProgressBarAttrs.CurValue.Value;
                    }
                }
                // Visibility is set whenever ProgressBarViewAttrs and progressBar both exist, even
                // if ProgressBarAttrs was null, so toggling isProgressBarEnabled takes effect on
                // the next apply.
                if (isProgressBarEnabled)
                {
                    progressBar.Show();
                }
                else
                {
                    progressBar.Hide();
                }
            }
        }

        /// <summary>
        /// Apply the loading view.
        /// </summary>
        private void ApplyLoadingView()
        {
            // InitializeLoadingView runs even when the style has no LoadingViewAttrs; in that case
            // the method returns early and UpdateLoadingState at the end is not called.
            InitializeLoadingView();
            if (imageItemAttrs.LoadingViewAttrs == null)
            {
                return;
            }
            Tizen.Log.Info("TV.NUI", "Apply LoadingView");
            // One style size is applied to both the progress circle and the loading child, each
            // only if it exists; the root view's size is not changed here.
            if (imageItemAttrs.LoadingViewAttrs.Size != null)
            {
                float width = imageItemAttrs.LoadingViewAttrs.Size.Width;
                float height = imageItemAttrs.LoadingViewAttrs.Size.Height;
                Tizen.Log.Info("TV.NUI", "width= " + width + ", height = " + height);
                if (progressCircle != null)
                {
                    progressCircle.Size = new Tizen.NUI.Size(width, height, 0.0f);
                }
                if (loading != null)
                {
                    loading.Size = new Tizen.NUI.Size(width, height, 0.0f);
                }
            }

            // The background colour goes only to loadingRootView, not to its children, and is
            // skipped when the root view does not exist.
            if (imageItemAttrs.LoadingViewAttrs.BackgroundColor != null && loadingRootView != null)
            {
                float r = imageItemAttrs.LoadingViewAttrs.BackgroundColor.R;
                float g = imageItemAttrs.LoadingViewAttrs.BackgroundColor.G;
                float b = imageItemAttrs.LoadingViewAttrs.BackgroundColor.B;
                float a = imageItemAttrs.LoadingViewAttrs.BackgroundColor.A;
                Tizen.Log.Info("TV.NUI", "BackgroundColor, r= " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                loadingRootView.BackgroundColor = new Tizen.NUI.Color(r, g, b, a);
            }

            if (imageItemAttrs.LoadingViewAttrs.LoadingAttrs != null && loading != null)
            {
                // The whole LoadingAttrs object is handed to the loading child, which applies its
                // own settings from it.
                loading.Update(imageItemAttrs.LoadingViewAttrs.LoadingAttrs);
            }

            if (imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs != null && progressCircle != null)
            {
                // StateTextEnable is set on the circle before Update receives the same attributes
                // object, so it is already in place when Update runs.
                if (imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.StateTextEnable != null)
                {
                    Tizen.Log.Info("TV.NUI", "StateTextEnable = " + imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.StateTextEnable);
                    progressCircle.StateTextEnable = imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs.StateTextEnable.Value;
                }
                progressCircle.Update(imageItemAttrs.LoadingViewAttrs.ProgressCircleAttrs);
                // These two calls run only when the style has ProgressCircleAttrs and the circle
                // exists; the maximum is updated before the current value.
                UpdateProgressCircleMaxValue();
                UpdateProgressCircleCurrentValue();
            }
            // Runs whenever LoadingViewAttrs is non-null, whether or not the loading child or
            // progress circle were created.
            UpdateLoadingState();
        }

        /// <summary>
        /// Apply the main text.
        /// </summary>
        private void ApplyMainText()
        {
            if ((imageItemAttrs.MainTextAttrs != null) && (this.mainText != null))
            {
                Tizen.Log.Info("TV.NUI", "Apply MainText");
                float width = rootSize.Width;
                float height = rootSize.Height;
                // Both start at 0 but are used only when a size is found below; if neither Size
                // nor size yields one, mainText keeps its current size.
                float mainTextWidth = 0.0f;
                float mainTextHeight = 0.0f;
                bool isSubImageEnabled = this.isSubImageEnabled;
                // A single fixed Size takes precedence over the per-state size array. The array is
                // indexed by the integer value of SubImageState(), so each sub-image state can
                // have its own caption size; for example, if SubImageState() casts to 1, size[1]
                // is used. A null entry at that index leaves the size unchanged.
                if (imageItemAttrs.MainTextAttrs.Size != null)
                {
                    mainTextWidth = imageItemAttrs.MainTextAttrs.Size.Width;
                    mainTextHeight = imageItemAttrs.MainTextAttrs.Size.Height;
                    Tizen.Log.Info("TV.NUI", "Size, mainTextWidth = " + mainTextWidth + ", mainTextHeight = " + mainTextHeight);
                    mainText.Size = new Tizen.NUI.Size(mainTextWidth, mainTextHeight, 0.0f);
                }
                else if (imageItemAttrs.MainTextAttrs.size != null)
                {
                    if (imageItemAttrs.MainTextAttrs.size[(int)SubImageState()] != null)
                    {
                        mainTextWidth = imageItemAttrs.MainTextAttrs.size[(int)SubImageState()].Width;
                        mainTextHeight = imageItemAttrs.MainTextAttrs.size[(int)SubImageState()].Height;
                        Tizen.Log.Info("TV.NUI", "size, mainTextWidth= " + mainTextWidth + ", mainTextHeight = " + mainTextHeight);
                        mainText.Size = new Tizen.NUI.Size(mainTextWidth, mainTextHeight, 0.0f);
                    }
                }
                // Position follows the same rule as size: a fixed Position first, otherwise the
                // position array entry at SubImageState(); depth is always 0.
                if (imageItemAttrs.MainTextAttrs.Position != null)
                {
                    float x = imageItemAttrs.MainTextAttrs.Position.X;
                    float y = imageItemAttrs.MainTextAttrs.Position.Y;
                    Tizen.Log.Info("TV.NUI", "Position, x = " + x + ", y = " + y);
                    mainText.Position = new Tizen.NUI.Position(x, y, 0.0f);
                }
                else if (imageItemAttrs.MainTextAttrs.position != null)
                {
                    if (imageItemAttrs.MainTextAttrs.position[(int)SubImageState()] != null)
                    {
                        float x = imageItemAttrs.MainTextAttrs.position[(int)SubImageState()].X;
                        float y = imageItemAttrs.MainTextAttrs.position[(int)SubImageState()].Y;
                        Tizen.Log.Info("TV.NUI", "position, x= " + x + ", y = " + y);
                        mainText.Position = new Tizen.NUI.Position(x, y, 0.0f);
                    }
                }
                if (imageItemAttrs.MainTextAttrs.BackgroundColor != null)
                {
                    float r = imageItemAttrs.MainTextAttrs.BackgroundColor.R;
                    float g = imageItemAttrs.MainTextAttrs.BackgroundColor.G;
                    float b = imageItemAttrs.MainTextAttrs.BackgroundColor.B;
                    float a = imageItemAttrs.MainTextAttrs.BackgroundColor.A;
                    Tizen.Log.Info("TV.NUI", "BackgroundColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                    mainText.BackgroundColor = new Tizen.NUI.Color(r, g, b, a);
                }

                // Alignments are changed only when the style sets them, so an unset alignment
                // keeps the label's current value.
                if (imageItemAttrs.MainTextAttrs.HorizontalAlignment != null)
                {
                    Tizen.Log.Info("TV.NUI", "HorizontalAlignment = " + imageItemAttrs.MainTextAttrs.HorizontalAlignment);
                    mainText.HorizontalAlignment = imageItemAttrs.MainTextAttrs.HorizontalAlignment ?? mainText.HorizontalAlignment;
                }

                if (imageItemAttrs.MainTextAttrs.VerticalAlignment != null)
                {
                    Tizen.Log.Info("TV.NUI", "VerticalAlignment = " + imageItemAttrs.MainTextAttrs.VerticalAlignment);
                    mainText.VerticalAlignment = imageItemAttrs.MainTextAttrs.VerticalAlignment ?? mainText.VerticalAlignment;
                }

                // Text set on the item wins over the style's Text; when both are null the label
                // keeps whatever text it already shows.
                if (mainTextContent != null)
                {
                    Tizen.Log.Info("TV.NUI", "mainTextContent = " + mainTextContent);
                    mainText.Text = mainTextContent;
                }
                else if (imageItemAttrs.MainTextAttrs.Text != null)
                {
                    Tizen.Log.Info("TV.NUI", "Text = " + imageItemAttrs.MainTextAttrs.Text);
                    mainText.Text = imageItemAttrs.MainTextAttrs.Text;
                }
                // When a mainTextStyle exists, colour, font and shadow come from
                // UpdateMainTextStyleByState instead, and the flat TextColor, FontFamily,
                // PointSize, ShadowColor and ShadowOffset settings below are skipped entirely,
                // even if they are set.
                if (imageItemAttrs.mainTextStyle != null)
                {
                    UpdateMainTextStyleByState();
                }
                else
                {
                    // Each of the following settings is applied on its own, so a style may give
                    // any subset of colour, font, point size and shadow.
                    if (imageItemAttrs.MainTextAttrs.TextColor != null)
                    {
                        float r = imageItemAttrs.MainTextAttrs.TextColor.R;
                        float g = imageItemAttrs.MainTextAttrs.TextColor.G;
                        float b = imageItemAttrs.MainTextAttrs.TextColor.B;
                        float a = imageItemAttrs.MainTextAttrs.TextColor.A;
                        Tizen.Log.Info("TV.NUI", "textColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                        mainText.TextColor = new Tizen.NUI.Color(r, g, b, a);
                    }
                    if (imageItemAttrs.MainTextAttrs.FontFamily != null)
                    {
                        Tizen.Log.Info("TV.NUI", "FontFamily = " + imageItemAttrs.MainTextAttrs.FontFamily);
                        mainText.FontFamily = imageItemAttrs.MainTextAttrs.FontFamily;
                    }

                    if (imageItemAttrs.MainTextAttrs.PointSize != null)
                    {
                        Tizen.Log.Info("TV.NUI", "PointSize = " + imageItemAttrs.MainTextAttrs.PointSize);
                        mainText.PointSize = imageItemAttrs.MainTextAttrs.PointSize.Value;
                    }

                    if (imageItemAttrs.MainTextAttrs.ShadowColor != null)
                    {
                        float r = imageItemAttrs.MainTextAttrs.ShadowColor.R;
                        float g = imageItemAttrs.MainTextAttrs.ShadowColor.G;
                        float b = imageItemAttrs.MainTextAttrs.ShadowColor.B;
                        float a = imageItemAttrs.MainTextAttrs.ShadowColor.A;
                        Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                        // Unlike the other colours, ShadowColor is assigned as the style's own
                        // object rather than a new Color; the r, g, b and a values above are read
                        // only for the log line.
                        mainText.ShadowColor = imageItemAttrs.MainTextAttrs.ShadowColor;
                    }

                    if (imageItemAttrs.MainTextAttrs.ShadowOffset != null)
                    {
                        float x = imageItemAttrs.MainTextAttrs.ShadowOffset.X;
                        float y = imageItemAttrs.MainTextAttrs.ShadowOffset.Y;
                        Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                        // The shadow offset is two-dimensional, built from the style's X and Y
                        // only.
                        mainText.ShadowOffset = new Tizen.NUI.Vector2(x, y);
                    }
                }
            }
        }
    }
}
