using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class RichText : ContentView
    {
        /**
         * @brief Constructs RichText.
         * @since_tizen 4.0
         */
        public RichText() : base()
        {
            editableTextContent = new EditableTextContent();
            AddContent(editableTextContent);
            enableScroll = false;
            scrollDuration = 200;
        }

        /**
         * @brief Constructs RichText using EditableTextContent.Attributes and width, height.
         * @since_tizen 5.5
         * @param[in] attribute EditableTextContent.Attributes object.
         * @param[in] width Desired text width.
         * @param[in] height Desired text height.
         * @see EditableTextContent.Attributes
         */
        public RichText(EditableTextContent.Attributes attribute, int width, int height) : base()
        {
            editableTextContent = new EditableTextContent(attribute);
            editableTextContent.X = 0;
            editableTextContent.Y = 0;
            AddContent(editableTextContent);
            editableTextContent.W = width;
            editableTextContent.H = height;
            W = width;
            H = height;
            enableScroll = false;
            scrollDuration = 200;
        }

        protected override void OnResize(int width, int height)
        {
            base.OnResize(width, height);
            if (editableTextContent != null)
            {
                editableTextContent.W = width;
                editableTextContent.H = height;
            }
        }

        /**
         * @brief Gets the EditableTextContent of RichText.
         * @since_tizen 5.5
         * @return object EditableTextContent etContent Object.
         * @see EditableTextContent
         */
        public EditableTextContent EditTextContent
        {
            get
            {
                return editableTextContent;
            }
            set
            {
                editableTextContent = value;
            }
        }

        /**
         * @brief Get Enable of property scroll
         * @since_tizen 5.5
         * @return Enable of property scroll
         */
        public bool EnableScroll
        {
            get
            {
                return enableScroll;
            }
            set
            {
                enableScroll = value;
                if (enableScroll == true && scrollAnimation == null)
                {
                    scrollAnimation = new Animation(scrollDuration);
                }
            }
        }

        /**
         * @brief Get Duration Animation
         * @since_tizen 5.5
         * @return Duration of animation
         */
        public int ScrollDuration
        {
            get
            {
                return scrollDuration;
            }
            set
            {
                scrollDuration = value;
                if (scrollAnimation != null)
                {
                    scrollAnimation.Duration = scrollDuration;
                }
            }
        }

        /**
         * @brief Scrolls text up or down, by Keycode
         * @since_tizen 5.5
         * @param[in]    dir    The scroll direction to move scroll.
         * @remarks This function can be called from outside of this library and set to the Keys property.
         * @see Tizen.TV.Halo.KeyCode
         * @see Tizen.TV.Halo.Direction
         */
        public void ScrollText(Direction dir)
        {
            if (enableScroll == false)
            {
                return;
            }
            if (dir == Direction.Down || dir == Direction.Up)
            {
                if (scrollAnimation != null && scrollAnimation.IsPlaying == true)
                {
                    return;
                }
                /* set visible area to user area */
                ClipArea = new ClipArea(0, 0, W, H);
                /* back to original size */
                editableTextContent.H = -1;
                /* get full text height */
                int lineTop = editableTextContent.H;
                /* blankSize = full text height - edittext view's height */
                int blankSize = lineTop - H;
                if (blankSize > 0)
                {
                    /* down */
                    if (dir == Direction.Down)
                    {
                        /* check if last line is hidden */
                        if (editableTextContent.Y + editableTextContent.H > H)
                        {
                            /* animation to move down text height */
                            if (scrollAnimation != null)
                            {
                                scrollAnimation.AnimateTo(editableTextContent, "Y", -blankSize);
                                scrollAnimation.Play();
                            }
                        }
                    }
                    /* up */
                    else if (dir == Direction.Up)
                    {
                        /* check if first line is not hidden */
                        if (editableTextContent.Y < 0)
                        {
                            /* animation to move up text height */
                            if (scrollAnimation != null)
                            {
                                scrollAnimation.AnimateTo(editableTextContent, "Y", 0);
                                scrollAnimation.Play();
                            }
                        }
                    }
                }
            }
        }
        /* other attributes */
        private Animation scrollAnimation;
        private EditableTextContent editableTextContent;
        private bool enableScroll;
        private int scrollDuration;
    }
}
