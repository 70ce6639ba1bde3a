/*
 * Draws a row of page-indicator dots in three stacked layers and animates the highlight as the
 * page changes. A flow layout holds one normal dot per page. Two overlay containers each hold
 * PageCount+1 frame-animated dots: one set is used while moving forward, the other while moving
 * back, and only one container is visible at a time. SetAttribute must run before PageCount is
 * set, because the setter builds the dots only once attributes are stored. Next and Back then hide
 * the old overlay dot, show and play the one for the move, and update the 1-based CurrentPage,
 * wrapping between the ends only when StateLoopEnable is true.
 */
using System;
using System.Collections.Generic;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// This class contains pagination's attributes and 
    /// defines style structure
    /// </summary>
    public class Pagination : View
    {
        /// <summary>
        /// True while the next-dot container is the visible overlay. Next and Back compare it to
        /// decide whether they must first rebuild and switch to their own container before
        /// animating.
        /// </summary>
        private bool isHeadingNext = true;

        /// <summary>
        /// When true, Next on the last page goes to page 1 and Back on page 1 goes to the last
        /// page; when false, those calls do nothing.
        /// </summary>
        public bool StateLoopEnable;
        private int pageCount = 0;
        /// <summary>
        /// Stays null until SetAttribute or updateAttributes stores a value. Until then the
        /// PageCount setter ignores new counts and no dots exist.
        /// </summary>
        private Pagination.Attributes paginationAttr = null;

        /// <summary>
        /// Background layer with one normal-state dot per page, laid out horizontally by
        /// SetDotContainerLayout.
        /// </summary>
        private ContentFlowLayout bgDotsContainer = null;
        private List<ImageContent> bgImageContentsList = new List<ImageContent>();

        private ContentView prevDotsContainer = null;
        private List<ImageContent> prevImageContentList = new List<ImageContent>();
        /// <summary>
        /// Parallel to prevImageContentList: the animation at index i is attached to the image at
        /// the same index, and CreatePrevDots rebuilds both lists together; the next-direction
        /// lists below follow the same rule.
        /// </summary>
        private List<FrameAnimation> prevFrameAnimationList = new List<FrameAnimation>();

        private ContentView nextDotsContainer = null;
        private List<ImageContent> nextImageContentList = new List<ImageContent>();
        private List<FrameAnimation> nextFrameAnimationList = new List<FrameAnimation>();

        // for style
        private string style = null;
        /// <summary>
        /// High-contrast flag used in the style lookup. SetHighContrast compares against it so that
        /// only a real change triggers a reload.
        /// </summary>
        private bool enableHighContrast = false;

        /// <summary>
        /// Pagination's Attributes Class that contains all visual attributes of pagination
        /// </summary>
        public class Attributes : View.Attributes
        {
            /// <summary>
            /// Indicates the path of images to be used while using previous dots in frame animation
            /// Dots numbers need to be consistent with PageCount
            /// </summary>
            public string[] PrevDotsPath = null;

            /// <summary>
            /// Indicates the path of images to be used while using next dots in frame animation
            /// Dots numbers need to be consistent with PageCount
            /// </summary>
            public string[] NextDotsPath = null;

            /// <summary>
            /// Indicates the path of image to be used while using normal status of dots
            /// </summary>
            public string NormalDotPath = null;

            /// <summary>
            /// Indicates the size of previous dot 
            /// </summary>
            public Size PrevDotsSize = null;

            /// <summary>
            /// Indicates the size of next dot 
            /// </summary>
            public Size NextDotsSize = null;

            /// <summary>
            /// Indicates the size of normal dot 
            /// </summary>
            public Size NormalDotSize = null;

            /// <summary>
            /// Indicates the padding between dots
            /// </summary>
            public int Gap = 0;
        }

        /// <summary>Pagination's Constructor with no parameters</summary>
        public Pagination()
        {
        }

        /// <summary>Pagination's Constructor choose different style</summary>
        public Pagination(string style)
        {
            this.style = style;
            // The high-contrast state is read here so the style lookup returns the matching
            // variant. If the lookup yields no Pagination.Attributes, nothing is set, and
            // PageCount has no effect until SetAttribute is called.
            this.enableHighContrast = HighContrast.Instance.StateHighContrastEnabled;
            Pagination.Attributes attrKey = Style.Instance.GetAttribute(style, false, enableHighContrast) as Pagination.Attributes;
            if (attrKey != null)
            {
                this.SetAttribute(attrKey);
            }
        }

        /// <summary>Pagination's Constructor with attribute parameter</summary>
        /// <param name="attr">Pagination's Attribute object</param>
        public Pagination(Attributes attr)
        {
            // A null attr leaves the pagination unconfigured, as with the parameterless
            // constructor.
            if (attr != null)
            {
                this.SetAttribute(attr);
            }
        }

        /// <summary>The current page</summary>
        public int CurrentPage { get; private set; }

        /// <summary>
        /// The total page numbers
        /// </summary>
        public int PageCount
        {
            get
            {
                return this.pageCount;
            }
            set
            {
                // Zero is rejected as well as negatives, and the stored count is left unchanged.
                if (value <= 0)
                {
                    HaloLogger.Log("The number of pages should not be negative", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
                    return;
                }
                else if (paginationAttr != null)
                {
                    // Each accepted value rebuilds every dot layer and returns to page 1, even
                    // when the count is unchanged. Without stored attributes the value is dropped
                    // rather than kept for later.
                    pageCount = value;
                    CreateDots(pageCount, 1);
                }
            }
        }

        /// <summary>Sets pagination's attributes</summary>
        /// <param name="attr">Pagination's Attribute object</param>
        public void SetAttribute(Pagination.Attributes attr)
        {
            // Only NormalDotSize is checked here; CreateDots needs it for the overlay offsets and
            // the overall width.
            if (attr.NormalDotSize == null)
            {
                throw (new Exception("page count or dot size is invalid"));
            }
            else
            {
                if (attr.Size != null)
                {
                    this.Size = attr.Size;
                }
                if (attr.Color != null)
                {
                    this.Color = attr.Color;
                }
                if (attr.Position != null)
                {
                    this.Position = attr.Position;
                }

                // Stored before SetDotContainerLayout, which reads Gap from it.
                this.paginationAttr = attr;


                // The three containers are created only on the first call and reused afterwards,
                // so calling SetAttribute again adds no duplicate layers and does not rebuild
                // dots; setting PageCount again rebuilds them with the new attributes.
                if (this.bgDotsContainer == null)
                {
                    bgDotsContainer = new ContentFlowLayout();
                    this.Add(bgDotsContainer);
                }


                if (nextDotsContainer == null)
                {
                    nextDotsContainer = new ContentView();
                    this.Add(nextDotsContainer);
                }

                if (prevDotsContainer == null)
                {
                    prevDotsContainer = new ContentView();
                    this.Add(prevDotsContainer);
                }

                SetDotContainerLayout();
                return;
            }
        }

        /// <summary>
        /// Use New attribute update pagination
        /// </summary>
        /// <param name="attr">Pagination's Attribute object</param>
        private void updateAttributes(Pagination.Attributes attr)
        {
            // Applies the inherited view attributes, then swaps in the new pagination attributes
            // and rebuilds the dots at the current page so the highlight stays where it was. This
            // relies on the containers already existing from SetAttribute.
            UpdateAttrs(attr);
            this.paginationAttr = attr;
            SetDotContainerLayout();
            if (pageCount > 0)
            {
                CreateDots(pageCount, this.CurrentPage);
            }
        }

        /// <summary>Do operations when moved to the next page</summary>
        public void Next()
        {
            // No dots exist yet, so there is nothing to animate.
            if (pageCount == 0)
            {
                return;
            }

            //page change operate
            if (CurrentPage == PageCount)
            {
                //last page go to first page 
                if (StateLoopEnable)
                {
                    // Wrapping forward: the next container is rebuilt so that no dot from an
                    // earlier move stays visible. Entry 0, which sits one step left of page 1 at x
                    // = -diff, then plays its animation.
                    prevDotsContainer.Hide();
                    CreateNextDots(pageCount);
                    nextDotsContainer.Show();
                    nextImageContentList[0].Show();
                    nextFrameAnimationList[0].Play(false);
                    CurrentPage = 1;
                }
            }
            else
            {
                //not the last page before this next operation
                if (this.isHeadingNext == false)
                {
                    //refresh pagination with no previous animation
                    prevDotsContainer.Hide();
                    // Coming from a Back move: the previous overlay is hidden and a fresh next set
                    // is built, so stale dots from the other direction disappear.
                    CreateNextDots(pageCount);
                    nextDotsContainer.Show();
                    this.isHeadingNext = true;
                }

                // Entry CurrentPage-1 holds the dot left by the previous forward move. It is
                // hidden and, if still running, stopped with EndAction.End before the new move
                // starts.
                int index = CurrentPage - 1;
                if (index >= 0)
                {
                    this.nextImageContentList[index].Hide();
                    if (this.nextFrameAnimationList[index].IsPlaying)
                    {
                        this.nextFrameAnimationList[index].Stop(Animation.EndAction.End);
                    }
                }

                // Entry CurrentPage sits at the slot of page CurrentPage, and its animation plays
                // the step away from that page.
                nextImageContentList[CurrentPage].Show();
                nextFrameAnimationList[CurrentPage].Play(false);

                // In this branch CurrentPage is below pageCount, so the modulo never wraps: with
                // pageCount 5 and CurrentPage 3 the result is 4 % 6 = 4.
                CurrentPage = (CurrentPage + 1) % (pageCount + 1);
            }
        }

        /// <summary>Do operations when moved to the previous page</summary>
        public void Back()
        {
            if (PageCount == 0)
            {
                return;
            }

            //page change operate
            if (CurrentPage == 1)
            {
                //first page go to last page
                if (StateLoopEnable)
                {
                    // Wrapping backward: a fresh previous set is built, and entry PageCount, at
                    // the last page's slot (PageCount-1)*diff, plays its animation.
                    nextDotsContainer.Hide();
                    CreatePrevDots(PageCount);
                    prevDotsContainer.Show();
                    prevImageContentList[PageCount].Show();
                    prevFrameAnimationList[PageCount].Play(false);
                    CurrentPage = PageCount;
                }
            }
            else
            {
                //not the first dot or has move before this back operation
                if (this.isHeadingNext == true)
                {
                    //refresh pagination with no previous animation
                    nextDotsContainer.Hide();
                    // Coming from a Next move: the next overlay is hidden and a rebuilt previous
                    // container is shown instead.
                    CreatePrevDots(pageCount);
                    prevDotsContainer.Show();
                    this.isHeadingNext = false;
                }

                // The dot for the page being left is hidden and stopped, then entry CurrentPage-1,
                // at the slot of the page being entered, plays. For example, moving back from page
                // 3 hides entry 3 and plays entry 2 at x = diff.
                prevImageContentList[CurrentPage].Hide();
                if (prevFrameAnimationList[CurrentPage].IsPlaying)
                {
                    prevFrameAnimationList[CurrentPage].Stop(Animation.EndAction.End);
                }
                prevImageContentList[CurrentPage - 1].Show();
                prevFrameAnimationList[CurrentPage - 1].Play(false);

                CurrentPage = CurrentPage - 1;
            }
        }

        /// <summary>
        /// Set HighContrast State
        /// </summary>
        /// <param name="enable">Current HighContrast State</param>
        public void SetHighContrast(bool enable)
        {
            // Returns early when the state is unchanged, so attributes are reloaded only on an
            // actual switch.
            if (this.enableHighContrast == enable)
            {
                return;
            }
            this.enableHighContrast = enable;

            // Looks up the style name given to the constructor with the new flag. If no attributes
            // match, the current look is kept.
            Pagination.Attributes attrKey = Tizen.TV.Halo.Style.Instance.GetAttribute(style, false, enableHighContrast) as Pagination.Attributes;
            if (attrKey != null)
            {
                this.updateAttributes(attrKey);
            }
        }

        private void CreateBGDots(int count)
        {
            // Old dots are removed from the layout before the list is cleared, so repeated calls
            // replace the row instead of adding to it.
            foreach (ImageContent content in bgImageContentsList)
            {
                this.bgDotsContainer.RemoveContent(content);
            }
            this.bgImageContentsList.Clear();

            for (int i = 0; i < count; i++)
            {
                ImageContent dotImageContent = new ImageContent();
                dotImageContent.Size = paginationAttr.NormalDotSize;
                dotImageContent.URI = paginationAttr.NormalDotPath;
                bgImageContentsList.Add(dotImageContent);
                bgDotsContainer.AddContent(dotImageContent);
            }
        }

        private void CreateNextDots(int count)
        {
            foreach (ImageContent imageContent in nextImageContentList)
            {
                nextDotsContainer.RemoveContent(imageContent);
            }
            nextImageContentList.Clear();
            nextFrameAnimationList.Clear();

            // count+1 entries are made so that indices 0 through count are valid: Next uses entry
            // 0 when wrapping and entries up to CurrentPage otherwise. Each entry i is placed at x
            // = (i-1)*diff. For example, normal width 10 and next width 30 give diff 20, so entry
            // 3 sits at x = 40.
            for (int i = 0; i < count + 1; i++)
            {   
                ImageContent dotImageContent = new ImageContent();
                dotImageContent.Size = paginationAttr.NextDotsSize;
                int diff = paginationAttr.NextDotsSize.W - paginationAttr.NormalDotSize.W;
                dotImageContent.Position = new Position((i-1) * diff, 0, 0);

                // Every overlay dot starts hidden; Next, Back and CreateDots show only the ones
                // they use.
                dotImageContent.Hide();
                nextDotsContainer.AddContent(dotImageContent);
                this.nextImageContentList.Add(dotImageContent);

                FrameAnimation imageAnimation = new FrameAnimation();

                // All entries share the same frame sequence; only their positions differ.
                imageAnimation.ImagePathArray = paginationAttr.NextDotsPath;
                imageAnimation.Attach(dotImageContent);

                this.nextFrameAnimationList.Add(imageAnimation);
            }
        }

        private void CreatePrevDots(int count)
        {
            foreach (ImageContent imageContent in prevImageContentList)
            {
                prevDotsContainer.RemoveContent(imageContent);
            }
            prevImageContentList.Clear();
            prevFrameAnimationList.Clear();

            // Built like the next set but with PrevDotsSize and PrevDotsPath. The offset step uses
            // the previous dot width, so its slots match the next set only when both widths are
            // equal.
            for (int i = 0; i < count + 1; i++)
            {           
                ImageContent dotImageContent = new ImageContent();
                dotImageContent.Size = paginationAttr.PrevDotsSize;
                int diff = paginationAttr.PrevDotsSize.W - paginationAttr.NormalDotSize.W;
                dotImageContent.Position = new Position((i - 1) * diff, 0, 0);

                dotImageContent.Hide();
                this.prevDotsContainer.AddContent(dotImageContent);
                this.prevImageContentList.Add(dotImageContent);

                FrameAnimation imageAnimation = new FrameAnimation();

                imageAnimation.ImagePathArray = paginationAttr.PrevDotsPath;
                imageAnimation.Attach(dotImageContent);

                this.prevFrameAnimationList.Add(imageAnimation);
            } 
        }

        /// <summary>
        /// Rebuilds all three layers and resets the widget to show curIndex highlighted in the next
        /// container.
        /// </summary>
        private void CreateDots(int count, int curIndex = 1)
        {
            CreateBGDots(count);
            CreatePrevDots(count);
            CreateNextDots(count);

            // The widget width spans count-1 steps of diff plus one normal dot, and the clip area
            // is set to the same rectangle. For example, 5 pages with normal width 10 and diff 20
            // give 20*4+10 = 90.
            int diff = paginationAttr.NextDotsSize.W - paginationAttr.NormalDotSize.W;
            Size = new Size(diff * (count - 1) + paginationAttr.NormalDotSize.W, paginationAttr.NormalDotSize.H);
            ClipArea = new ClipArea(0, 0, Size.W, Size.H);

            // Forward is the default direction after every rebuild.
            this.isHeadingNext = true;
            prevDotsContainer.Hide();
            nextDotsContainer.Show();

            CurrentPage = curIndex;

            // Only the dot for the current page is shown; its animation is not played.
            this.nextImageContentList[CurrentPage].Show();
        }

        private void SetDotContainerLayout()
        {
            // Both wrap flags let the row size itself to its dots. A negative Gap leaves the
            // previous spacing unchanged.
            this.bgDotsContainer.HorizontalWrapContent = true;
            this.bgDotsContainer.VerticalWrapContent = true;
            this.bgDotsContainer.ItemFillStyle = FlowLayout.FillStyle.Max;
            this.bgDotsContainer.LayoutDirection = AlignmentDirection.Horizontal;
            if (paginationAttr.Gap >= 0)
            {
                this.bgDotsContainer.Spacing = paginationAttr.Gap;
            }
        }
    }
}
