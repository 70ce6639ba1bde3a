using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Content view derived from View is used for creating UI component including child content which is the visual content for textures,
    /// transforms or styles with group views of other child contents. It generates:
    /// <para>AddContent to put in as a child for contents</para> 
    /// <para>RemoveContent to remove as a child for contents</para> 
    /// <example>
    /// Here is an example for using ContentView class
    /// <code>
    /// int pnlW = Convert.ToInt32(m_ScrollBar.Height * 0.145456);
    /// 	int pnlH = Convert.ToInt32(m_ScrollBar.Height * 0.823035);
    /// 	int pnlX = Convert.ToInt32(m_ScrollBar.Height * 0.182192);
    /// 	int pnlY = Convert.ToInt32(m_ScrollBar.Height * 0.055078);
    /// 	int widthMargin1 =  Convert.ToInt32(m_ScrollBar.Width * 0.031);
    /// 	int widthMargin2 =  Convert.ToInt32(m_ScrollBar.Height * 0.018);  
    /// 		
    /// 	mPnl = new Layer();
    /// 	mPnl.Position = new Position2D(0, 0);
    /// 	mPnl.Size = new Size(pnlW + 2 * widthMargin1 + 2 * widthMargin2, this.Size.H);
    /// 	mPnl.Color = new Color(0xfb, 0xff, 0x12, 0x40);
    /// 	
    /// 	DecoView v = new DecoView();
    /// 	v.Position = new Position2D(0, 0);
    /// 	v.Size = mPnl.Size;
    /// 	// 그림자 설정
    /// 	v.SetShadowImage((m_ImagePath + "image01.png"));
    ///  	mPnl.Add(v);
    /// 	
    /// 	// 테두리 설정
    /// 	DecoView v1 = new DecoView();
    /// 	v1.Position = new Position2D(widthMargin1, pnlY);
    /// 	v1.Size = new Size(pnlW + 2 * widthMargin2, pnlH);
    /// 	v1.SetBorderImage((m_ImagePath + "image02.png"), DecoView.BorderThicknessTypes.BORDER_THICKNESS_6px);
    ///  	mPnl.Add(v1);
    /// </code>
    /// </example>
    /// </summary>
    public class ContentView : View
    {
        /// <summary>
        /// Linked list in order to store contents
        /// </summary>
        private LinkedList<Content> contentList = null;

        /// <summary>
        /// Shadow instance (read-only)
        /// </summary>
        protected Shadow shadow = null;

        /// <summary>
        /// Constructor for ContentView
        /// </summary>
        public ContentView()
        {
            this.contentList = new LinkedList<Content>();
        }

        /// <summary>
        /// Constructor for ContentView
        /// </summary>
        /// <param name="attr">view attributes data</param>
		public ContentView(Attributes attr) : base(attr)
        {
            this.contentList = new LinkedList<Content>();
        }

        /// <summary>
        /// Dispose memory
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                // remove all child recursively
                while (this.contentList.Count > 0)
                {
                    Content content = this.contentList.First.Value;
                    this.contentList.RemoveFirst();

                    content.Dispose();
                }
                this.contentList = null;
            }
            // each object itself handles its shadow
            this.shadow = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Add child content to view object as its child.
        /// It can only accept Content types to be added.
        /// <para>Child is able to be attached to the only view or layer containment.</para>
        /// <para>If content is added to a parent content view, the content becomes child of the parent content view and inherits its properties such as position, scale, etc..</para>
        /// <example>
        /// The following code example demonstrates use of AddContent method
        /// <code>
        /// layer2 = new Layer();
        /// layer2.Position = new Position2D(720, 180);
        /// layer2.Size = new Size(200, 200);
        /// layer2.BGColor = new Color(255, 255, 255, 50);
        /// stage.Add(layer2);
        /// 
        /// rect = new View();
        /// rect.Position2D = new Position2D(50, 50);
        /// rect.Size = new Size(100, 100);
        /// rect.BGColor = new Color(255, 0, 0, 120);
        /// 
        /// /// append in layer.
        /// layer2.AddContent(rect);
        /// </code>
        /// </example>
        /// </summary>
        /// <param name="childContent">child content to be added</param>
        public virtual void AddContent(Content childContent)
        {
            if (IsDisposed)
            {
                return;
            }
            if (this.contentList.Find(childContent) != null)
            {
                childContent.RaiseToTop();
                return;
            }
            if (childContent.Parent != null)
            {
                childContent.Parent.RemoveContent(childContent); // if already have a parent view, remove it and add it
            }
            BinderActor.AddChild(childContent.Actor);
            this.contentList.AddLast(childContent);

            // to set member variable directly for sharing with other derived method
            childContent.Parent = this;
        }

        /// <summary>
        /// Remove halo generated content which is child from it parent.
        /// <para>Child content is to be removed from parent view as its child object.</para>
        /// <example>
        /// An example of implementation for how to use RemoveContent method
        /// <code>
        /// layer2.AddContent(rectY);
        /// layer2.RemoveContent(rectY);
        /// </code>
        /// </example>
        /// </summary>
		/// <param name="childContent">child content to be removed</param>
        public virtual void RemoveContent(Content childContent)
        {
            if (IsDisposed)
            {
                return;
            }
            if (this.contentList.Find(childContent) != null)
            {
                BinderActor.RemoveChild(childContent.Actor);
                this.contentList.Remove(childContent);

                // to set member variable directly for sharing with other derived method
                childContent.Parent = null;
            }
        }

		/// <summary>
		/// Internal method to automatically resize child content in case fit width or fit height is enabled.
		/// </summary>
		/// <param name="item">child content</param>
        internal virtual void autoResizeItem(Content item)
        {
        }

        /// <summary>
        /// Object information dump
        /// </summary>
        /// <param name="layer">layer depth based at 1</param>
        protected override void DumpObjectInfo(int layer)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < layer; i++)
            {
                sb.Append("- ");
            }

            sb.Append($"[{this.GetType().Name},");
            sb.Append($"\"{this.Name}\",");
            sb.Append(IsVisible ? "\"show\"," : "\"hide\",");
            sb.Append(StateFocusEnable ? "FA," : "Non-FA,");
            sb.Append($"({this.Position.X},{this.Position.Y},{this.Size.W},{this.Size.H})]");
            sb.Append($"[bg_color:\"#{this.Color.R.ToString("x2")}{this.Color.G.ToString("x2")}{this.Color.B.ToString("x2")}{this.Color.A.ToString("x2")}\"]");
            HaloLogger.LogObjectDump(sb.ToString(), "HALO#_OBJECTDUMP", HaloLogger.LogLevel.LOG_DEBUG);
        }

        /// <summary>
        /// Invoke when object dump is triggered
        /// </summary>
        /// <param name="layer">layer depth based at 1</param>
        protected internal override void OnObjectDumpTriggered(int layer)
        {
            DumpObjectInfo(layer);

            if (childList == null)
            {
                return;
            }

            int numOfChild = contentList.Count;
            if (numOfChild <= 0)
            {
                return;
            }

            for (int i = 0; i < numOfChild; i++)
            {
                contentList.ElementAt(i).DumpObjectInfo(layer + 1);
            }
        }

		/// <summary>
		/// Remove halo content at the given index in list
		/// </summary>
		/// <param name="index">the index of list</param>
        public void RemoveContent(int index)
        {
            if (IsDisposed)
            {
                return;
            }
        }

		/// <summary>
		/// Get the number(count) of halo content objects of chid content of this view object
		/// <example>
		/// An example of implementation for how to get number child content object using this method.
		/// <code>
		/// int count = view.NumOfContents();
		/// </code>
		/// </example>
		/// </summary>
		/// <returns>count of content object</returns>
        public int NumOfContents()
        {
            if (IsDisposed)
            {
                return 0;
            }
            return this.contentList.Count;
        }

		/// <summary>
		/// Dispose all child contents and clear its child list
		/// </summary>
        public void DisposeAllContents()
        {
            if (IsDisposed)
            {
                return;
            }
        }

        /// <summary>
        /// Halo content shadow instance
        /// </summary>
        public Shadow Shadow
        {
            get
            {
                if (IsDisposed)
                {
                    return null;
                }
                if (this.shadow == null)
                {
                    this.shadow = new Shadow(this.BinderActor);
                }
                return this.shadow;
            }
        }
    }
}
