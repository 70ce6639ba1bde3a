
/*
 * Lays out a one-axis scroll indicator made of two image contents: a fill stretched over the whole
 * view and a thumb placed along the chosen axis in proportion to where the current value sits
 * between the minimum and maximum. Every geometry-changing setter, the attribute constructor and
 * OnResize end in updateScroll, which places the thumb directly. SetCurrentValue instead sends the
 * thumb to its new spot through a MultiObjectAnimation. Layout only happens while 0 <= min < max
 * and min <= cur <= max. In any other combination the previous layout stays on screen.
 */
namespace Tizen.TV.Halo
{
    public class Scroll : ContentView
    {
        /// <summary>
        /// Drives only the thumb toward the target chosen in SetCurrentValue; updateScroll never
        /// goes through it and places the thumb directly.
        /// </summary>
        private MultiObjectAnimation animation;
        private int duration;

        private ImageContent thumb = null;
        private ImageContent fill = null;
        private AlignmentDirection direction = AlignmentDirection.Horizontal;
        /// <summary>
        /// Stored apart from thumb's own size because updateScroll copies it onto thumb.W and
        /// thumb.H on every layout pass.
        /// </summary>
        private Size thumbSize = null;
        /// <summary>
        /// The three range values are kept non-negative by every setter; updateScroll compares them
        /// on each pass to decide whether to lay out at all.
        /// </summary>
        private int minValue = 0;
        private int maxValue = 0;
        private int curValue = 0;

        /// <summary>
        /// Style values consumed by initialAttributes. The numeric fields default to 0, so a style
        /// that leaves MinValue and MaxValue unset gives min == max and nothing is laid out until a
        /// real range is set.
        /// </summary>
        public class Attributes : View.Attributes
        {
            public AlignmentDirection Direction;

            public Color FillColor = null;
            public string  FillImagePath = null;

            public string ThumbImagePath = null;
            public Color ThumbColor = null;
            public Size ThumbSize = null;

            public int CurValue = 0;
            public int MinValue = 0;
            public int MaxValue = 0;

            public int Duration = 0;
        }

        public Scroll() : base()
        {
            direction = AlignmentDirection.Horizontal;
            thumbSize = new Size(0, 0);

            fill = new ImageContent();
            thumb = new ImageContent();

            AddContent(fill);
            AddContent(thumb);

            // 400 is the same default that initialAttributes falls back to when a style gives a
            // non-positive Duration.
            duration = 400;
            animation = new MultiObjectAnimation();
            animation.Duration = duration;
        }

        public Scroll(string style)
        {
            // A missing style, or one whose attributes are not Scroll.Attributes, yields null here
            // and falls through to the same defaults as the parameterless constructor.
            Scroll.Attributes attr = Style.Instance.GetAttribute(style, false) as Scroll.Attributes;
            if (attr != null)
            {
                initialAttributes(attr);
            }
            else
            {
                direction = AlignmentDirection.Horizontal;
                thumbSize = new Size(0, 0);

                fill = new ImageContent();
                thumb = new ImageContent();

                AddContent(fill);
                AddContent(thumb);

                duration = 400;
                animation = new MultiObjectAnimation();
                animation.Duration = duration;
            }
        }
        public Scroll(Scroll.Attributes attr) : base(attr)
        {
            initialAttributes(attr);
        }

        public AlignmentDirection ScrollDirection
        {
            get
            {
                return direction ;
            }
            set
            {
                // Skipping an unchanged value avoids a needless layout pass.
                if (direction != value)
                {
                    direction = value;
                    updateScroll();
                }
            }
        }

        public Size ThumbSize
        {
            get
            {
                return thumbSize;
            }
            set
            {
                // The thumb is resized at once, even when updateScroll then returns early because
                // the range is inconsistent.
                thumbSize = value;
                thumb.Size = thumbSize;
                updateScroll();
            }
        }

        public int MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                // Negative or unchanged values are ignored silently. Because updateScroll refuses
                // min >= max, moving the range one end at a time can leave the old layout showing
                // until the other end catches up; SetMinMaxCurValue avoids that.
                if (value >= 0 && value != minValue)
                {
                    minValue = value;
                    updateScroll();
                }
            }
        }

        public int MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                if (value >= 0 && value != maxValue)
                {
                    maxValue = value;
                    updateScroll();
                }
            }
        }

        public int CurValue
        {
            get
            {
                return curValue;
            }
            set
            {
                if (value >= 0 && value != curValue)
                {
                    curValue = value;
                    updateScroll();
                }
            }
        }

        public string ThumbImagePath
        {
            get
            {
                return thumb.URI;
            }
            set
            {
                // The image and color properties pass straight through to the contents and trigger
                // no layout, since they do not change geometry.
                thumb.URI = value;
            }
        }

        public Color ThumbColor
        {
            get
            {
                return thumb.Color;
            }
            set
            {
                thumb.Color = value;
            }
        }

        public string FillImagePath
        {
            get
            {
                return fill.URI;
            }
            set
            {
                fill.URI = value;
            }
        }

        public Color FillColor
        {
            get
            {
                return fill.Color;
            }
            set
            {
                fill.Color = value;
            }
        }

        /// <summary>
        /// Applies each value through the same non-negative, changed-only filter and then lays out
        /// once. For example, moving from (0,10,5) to (20,30,25) with separate setters passes
        /// through min 20 &gt; max 10, where layout is skipped; here all three land before the
        /// single updateScroll.
        /// </summary>
        public void SetMinMaxCurValue(int min, int max, int cur)
        {
            if(min >= 0 && min != minValue) 
            {
                minValue = min;
            }

            if(max >= 0 && max != maxValue) 
            {
                maxValue = max;
            }

            if(cur >= 0 && cur != curValue) 
            {
                curValue = cur;
            }

            updateScroll();
        }

        public int Duration
        {
            get
            {
                return duration;
            }
            set
            {
                // Non-positive or unchanged values are ignored; the new value is pushed into the
                // animation so the next Play uses it.
                if(duration != value && value > 0)
                {
                    duration = value;
                    animation.Duration = duration;
                }
            }
        }

        public void SetCurrentValue(int currentValue, bool enableAni = true)
        {
            // Out-of-range and unchanged values are dropped. min == max can only pass when
            // currentValue equals both, and that takes the rate-0 branch before any division.
            if (currentValue == curValue || currentValue < 0 
                || currentValue < minValue || currentValue > maxValue)
            {
                return;
            }
            else
            {
                curValue = currentValue;
                double curRate = 0;
                // The endpoints are set exactly to 0 and 1 rather than computed, so the thumb
                // lands flush with the ends.
                if (curValue == minValue)
                {
                    curRate = 0;
                }
                else if (curValue == maxValue)
                {
                    curRate = 1;
                }
                else
                {
                    // For example, min 0, max 100, cur 25 gives a rate of 0.25.
                    curRate = ((double)(curValue - minValue)) / ((double)(maxValue - minValue));
                }

                if (direction == AlignmentDirection.Horizontal) 
                {
                    // The thumb travels over W - thumb.W so its far edge meets the view edge at
                    // rate 1. With W 400 and a thumb 40 wide, rate 0.25 gives X = 0.25 * 360 = 90.
                    // thumb.W is whatever updateScroll last copied from thumbSize.
                    int offsetX = (int)(curRate * (this.W - thumb.W));
                    // Only the main-axis coordinate is animated; the cross-axis position and the
                    // fill keep what updateScroll last set.
                    animation.SetObjectDestination(thumb, "X", offsetX, null);
                } 
                else if(direction == AlignmentDirection.Vertical) 
                {
                    int offsetY = (int)(curRate * (this.H - thumb.H));
                    animation.SetObjectDestination(thumb, "Y", offsetY, null);
                }

                // With enableAni false the animation is still started and then immediately
                // finished at its destination, so the thumb lands at once.
                animation.Play();
                if(!enableAni)
                {
                    animation.JumpToDestination();
                }
            }
        }

        /// <summary>
        /// Builds the same contents as the default path but takes values from attr. Negative
        /// numeric fields are skipped and leave the 0 defaults. The styled Size is applied before
        /// the final updateScroll so the first layout uses it.
        /// </summary>
        private void initialAttributes(Scroll.Attributes attr)
        {
            direction = attr.Direction;
            fill = new ImageContent();
            thumb = new ImageContent();

            AddContent(fill);
            AddContent(thumb);

            duration = attr.Duration > 0 ? attr.Duration : 400;
            animation = new MultiObjectAnimation();
            animation.Duration = duration;

            if(attr.Size != null)
            {
                this.Size = attr.Size;
            }

            if(attr.CurValue >= 0)
            {
                curValue = attr.CurValue;
            }

            if (attr.MinValue >= 0)
            {
                minValue = attr.MinValue;
            }

            if (attr.MaxValue >= 0)
            {
                maxValue = attr.MaxValue;
            }

            if (attr.ThumbImagePath != null)
            {
                thumb.URI = attr.ThumbImagePath;
            }

            if (attr.ThumbColor != null)
            {
                thumb.Color = attr.ThumbColor;
            }

            if(attr.FillImagePath != null)
            {
                fill.URI = attr.FillImagePath;
            }

            if(attr.FillColor != null)
            {
                fill.Color = attr.FillColor;
            }

            // Only the stored size is set here; updateScroll copies it onto the thumb.
            if(attr.ThumbSize != null)
            {
                thumbSize = attr.ThumbSize;
            }
            else
            {
                thumbSize = new Size(0, 0);
            }

            updateScroll();
        }
        /// <summary>
        /// Re-lays out whenever the view is resized. The null check covers a resize that arrives
        /// before the constructor body has created fill and thumb.
        /// </summary>
        protected override void OnResize(int width, int height)
        {
            base.OnResize(width, height);

            if(fill != null && thumb != null)
            {
                updateScroll();
            }
        }

        /// <summary>
        /// The single layout routine: guard the range, stretch the fill over the view, size the
        /// thumb from thumbSize, then place it. A direction that is neither Horizontal nor Vertical
        /// leaves the thumb position unchanged.
        /// </summary>
        private void updateScroll()
        {
            if (curValue < 0 || minValue < 0 || maxValue < 0
                || minValue >= maxValue || curValue > maxValue || curValue < minValue)
            {
                return;
            }
            else
            {
                fill.W = W;
                fill.H = H;
                thumb.W = thumbSize.W;
                thumb.H = thumbSize.H;

                double curRate = 0;
                if (curValue == minValue)
                {
                    curRate = 0;
                }
                else if(curValue == maxValue)
                {
                    curRate = 1;
                }
                else
                {
                    curRate = ((double)(curValue - minValue)) / ((double)(maxValue - minValue));
                }

                if (direction == AlignmentDirection.Horizontal) 
                {
                    thumb.X = (int)(curRate * (W - thumb.W));
                    // Centres the thumb on the cross axis; with H 20 and a thumb 10 high, Y = 5.
                    thumb.Y = (H - thumb.H) / 2;
                } 
                else if(direction == AlignmentDirection.Vertical) 
                {
                    // The vertical case mirrors the horizontal one: X is centred and Y follows the
                    // rate over H - thumb.H.
                    thumb.X = (W - thumb.W) / 2;
                    thumb.Y = (int)(curRate * (H - thumb.H));
                }
            }
        }

    }
}
