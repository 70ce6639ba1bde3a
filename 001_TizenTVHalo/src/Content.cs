using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    ///<summary>
    /// Halo content is a base object emdedded to view/stage/layer or content
    /// such as image, text, gui, etc. The content has the property for transformation
    /// and should be implemente in inherited class
    ///<para>X, Y, Z</para>
    ///<para>W, H</para>
    ///<para>Rotation</para>
    ///<para>Scale</para>
    ///<para>...</para></summary>
    public abstract partial class Content : System.IDisposable
    {
        /// <summary>
        /// The Attributes is used for initializing all content component at one time when content is created.
        /// <para>- Image, TextField</para>
        /// <para>- Position2D, Size, BGColor, Opacity, Scale, AutoFitWidth, AutoFitHeight, Name</para>
        /// <para>- ReadOnly, TextType, Editable, MultiLine, TextWrapping, Markup</para>
        /// <para>- HorizontalTextAlignment, VerticalTextAlignment, LineHeight, TextColor, </para>
        /// <para>DefaultFont, BuiltinFontSize, TextScale, MinBuiltinFontSize,</para>
        /// <para>MaxBuiltinFontSize, MaxSimpleLineBuiltinFontSize, LetterSpacing, PlaceHolderText,</para>
        /// <para>TextUnderlineEnabled, TextUnderlineHeight, TextUnderlineColor, TextUnderlineStyle</para>
        /// <example>
        /// Example for how to use Attributes
        /// <code>
        /// using Tizen.TV.Halo;
        /// 
        /// View.Attributes viewAttributes = new View.Attributes();
		/// viewAttributes.Position = new Position2D(0, 0);
		/// viewAttributes.Size = new Size(600, 500);
		/// 
		/// View myView = new View(viewAttributes);
        /// </code>
        /// </example>
        /// </summary>
        public class Attributes
        {
            /// <summary>
            /// Set x/y position to initialize halo content object
            /// <example>
            /// An example of implementation for the code
            /// <code>
            /// attr.Position = new Position2D(0, 0);
            /// </code>
            /// </example>
            /// </summary>
            public Position2D Position;
            /// <summary>
            /// Set width and height to initialize halo content object
            /// <example>
            /// An example of implementation for the code
            /// <code>
            /// attr.Size = new Size(0, 0);
            /// </code>
            /// </example>
            /// </summary>
            public Size Size;
            /// <summary>
            /// Set background color to initialize halo content object
            /// <example>
            /// An example of implementation for the code
            /// <code>
            /// attr.BGColor = new Color(255, 255, 255, 255);
            /// </code>
            /// </example>
            /// </summary>
            public Color BGColor;
            /// <summary>
            /// Set alpha-value to initialize halo content object
            /// <example>
            /// An example of implementation for the code
            /// <code>
            /// attr.Opacity = 255;
            /// </code>
            /// </example>
            /// </summary>
            public int? Opacity;
            /// <summary>
            /// Set scale value to initialize halo content object
            /// <example>
            /// An example of implementation for the code
            /// <code>
            /// attr.Scale = new Scale(1, 2, 1);
            /// </code>
            /// </example>
            /// </summary>
            public Scale Scale;
            /// <summary>
            /// Set the value for fixing width of the halo content to initialize halo content object
            /// <example>
            /// An example of implementation for the code
            /// <code>
            /// attr.AutoFitWidth = 1;
            /// </code>
            /// </example>
            /// </summary>
            public bool? AutoFitWidth;
            /// <summary>
            /// Set the value for fixing height of the halo content to initialize halo content object
            /// <example>
            /// An example of implementation for the code
            /// <code>
            /// attr.AutoFitHeight = false;
            /// </code>
            /// </example>
            /// </summary>
            public bool? AutoFitHeight;
            /// <summary>
            /// Set name of the halo content to initialize halo content object
            /// <example>
            /// An example of implementation for the code
            /// <code>
            /// attr.Name = "childView";
            /// </code>
            /// </example>
            /// </summary>
            public string Name;

            /// <summary>
            /// Constructor
            /// </summary>
            public Attributes()
            { }

            /// <summary>
            /// Clone attributes including all memebers and returns cloned object
            /// <example>
            /// <code>
            /// Content.Attributes viewAttributes = new Content.Attributes();
			///	viewAttributes.Position = new Position2D(100, 200);
			///	viewAttributes.Size = new Size(600, 500);
			///	viewAttributes.BGColor = new Color(0, 255, 0, 255);
			///	viewAttributes.Opacity = 1.0f;
			///	viewAttributes.Scale = new Scale(0.5f, 0.5f, 0.5f);
			///	viewAttributes.AutoFitWidth = true;
			/// 
			///	View myView = new View(viewAttributes);
			///	
			///	Content.Attributes copyAttrs = viewAttributes.Clone();
            /// </code>
            /// </example>
            /// </summary>
            /// <returns>Cloned object</returns>
            public Content.Attributes Clone()
            {
                Content.Attributes clone = new Content.Attributes
                {
                    Position = this.Position == null ? null : this.Position.Clone(),
                    Size = this.Size == null ? null : this.Size.Clone(),
                    BGColor = this.BGColor == null ? null : this.BGColor.Clone(),
                    Opacity = this.Opacity,
                    Scale = this.Scale == null ? null : this.Scale.Clone(),
                    AutoFitHeight = this.AutoFitHeight,
                    AutoFitWidth = this.AutoFitWidth,
                    Name = this.Name
                };
                return clone;
            }
        }
    }

    /// <summary>
    /// The Content class is primarily used as the super class.
    /// It exposes base content that inherited by halo required properties and its functionalities such as below
    /// to define the fundamentals of the the subclass including View, Image, Text (TextField) and *Actor*.
    /// Applications can also inherit from this class to create their own contents.
    ///
    /// Here are properties as below available by Content.
    /// <para>1. position(x, y, z)</para>
    /// <para>2. size(w, h)</para>
    /// <para>3. background color</para>
    /// <para>4. alpha-transparency value</para>
    /// <para>5. scaling level</para>
    /// <para>6. width-fit policy</para>
    /// <para>7. height-fit policy</para>
    /// <para>8. object name</para>
    ///
    /// Relative example related to View including Content attributes, MoveTo, Focus events. Implementation is described in View.
    /// <example>
    /// Example related to View (like a Button) derived from View Class including Content attributes, MoveTo, Focus events
    /// <code>
    /// public partial class TestView : View
    /// {
    ///     private Image m_buttonImage;
    ///     private Position2D m_postion;
    ///     private Size m_size;
    ///     
    ///     public TestView(int width, int height)
    ///     {
    /// 		m_buttonImage = new Image();
    /// 		m_buttonImage.Load("/home/owner/apps_rw/Halo_Test_UI/res/images/button_focus_normal_Nor.png");
    /// 		
    /// 		m_postion = new Position2D(200, 200);
    ///     	Position = m_postion;
    ///     
    ///			m_size = new Size(890, 100);
    ///			Size = m_size;
    ///     
    /// 		View = m_buttonImage;
    /// 		Name = "testview";
    /// 		
    /// 		View.Attributes viewAttrs = new View.Attributes();
    /// 		viewAttrs.BGColor = new Color(255, 255, 0, 128);
    /// 		UpdateAttrs(viewAttrs);
    /// 		                
    /// 		StateFocusEnable = true;
    ///     }
    ///     
    /// 	protected override void OnFocusInEvent()
    /// 	{
    /// 		Size = Size*1.2;
    /// 		MoveTo(Position2D, 0.3f);
    /// 		Size = m_size;
    /// 	}
    /// 
    /// 	protected override void OnFocusOutEvent()
    /// 	{
    /// 		Scale = new Scale(1, 1, 1);
    /// 		MoveTo(Position2D, 0.3f);
    /// 	}
    /// }
    /// </code> 
    /// </example>
    /// </summary>
    public abstract partial class Content : System.IDisposable
    {
        /// <summary>
        /// Native halo binder visual object of halo content
        /// </summary>
        protected HaloBinder.Actor binderActor;

        /// <summary>
        /// Parent halo content object (type of view) that contains current content object as its child content.
        /// </summary>
        protected ContentView parent;

        /// <summary>
        /// Shadow instance (read-only)
        /// </summary>
        protected Shadow shadow;

        /// <summary>
        /// Property state changed handlers
        /// </summary>
        private System.EventHandler<PropertyChangedEventArgs> stateChangeHandlers;

        /// <summary>
        /// Disposed flag
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Width fit flag
        /// </summary>
        protected bool autoFixWidth = false;

        /// <summary>
        /// Height fit flag
        /// </summary>
        protected bool autoFixHeight = false;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Content()
        {
            CreateActor();
        }

        /// <summary>
        /// Constructor with initial attributes
        /// </summary>
        /// <param name="attr">atttributes for initialization</param>
        public Content(Content.Attributes attr) : this()
        {
            UpdateAttrs(attr);
        }

        /// <summary>
        /// Flag for represent whether object has been disposed or not.
        /// <para>true : object to be released</para>
        /// <para>false: object not to be released</para>
        /// <example>
        /// An example of implementation for checking whether memory is disposed or not using IsDisposed
        /// <code>
        /// if (mVideo.IsDisposed)
        /// {
        /// 	return;
        /// }
        /// mVideo.SourceFile = caller.SelectedItemMediaPath;
        /// mVideo.Play();
        /// mVideoLayer.Raise();
        /// mVideo.X = 0;
        /// mVideo.Y = 0;
        /// mVideo.W = 1920;
        /// mVideo.H = 1080;
        /// 
        /// mVideoLayer.Show();
        /// </code>
        /// </example>
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return isDisposed;
            }
            set
            {
                if (isDisposed == value)
                {
                    return;
                }
                isDisposed = value;
                NotifyStateChanged("IsDisposed", !isDisposed, isDisposed);
            }
        }

        /// <summary>
        /// Absolute X location (Horizontal position).
        /// <example>
        /// An example of implementation for getting X using 'X' attribute.
        /// <code>
        /// int currentPositionX = testRect.X;
        /// </code>
        /// </example>
        /// </summary>
        public int X
        {
            get
            {
                if (IsDisposed)
                {
                    return 0;
                }
                Vector3<float> position = this.binderActor.Position;
                return (int)position.X;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.X == value)
                {
                    return;
                }
                Position originalValue = this.Position;
                this.binderActor.Position = new Vector3<float>(value, this.Y, this.Z);
                if (this.stateChangeHandlers != null)
                {
                    this.NotifyStateChanged("X", originalValue.X, this.X);
                    this.NotifyStateChanged("Position2D", new Position2D(originalValue.X, originalValue.Y), this.Position2D);
                    this.NotifyStateChanged("Position", originalValue, this.Position);
                }
            }
        }

        /// <summary>
        /// Absolute Y location (Vertical position).
        /// <example>
        /// An example of implementation for getting Y using 'Y' attribute.
        /// <code>
        /// int currentPositionY = testRect.Y;
        /// </code>
        /// </example>
        /// </summary>
        public int Y
        {
            get
            {
                if (IsDisposed)
                {
                    return 0;
                }
                Vector3<float> position = this.binderActor.Position;
                return (int)position.Y;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Y == value)
                {
                    return;
                }
                Position originalValue = this.Position;
                this.binderActor.Position = new Vector3<float>(this.X, value, this.Z);
                if (this.stateChangeHandlers != null)
                {
                    this.NotifyStateChanged("Y", originalValue.Y, this.Y);
                    this.NotifyStateChanged("Position2D", new Position2D(originalValue.X, originalValue.Y), this.Position2D);
                    this.NotifyStateChanged("Position", originalValue, this.Position);
                }
            }
        }

        /// <summary>
        /// Z-order stack position in case content of same parent view container.
        /// <example>
        /// An example of implementation for getting Z using 'Z' attribute.
        /// <code>
        /// view.Z = 3;
        /// </code>
        /// </example>
        /// </summary>
        public int Z
        {
            get
            {
                if (IsDisposed)
                {
                    return 0;
                }
                Vector3<float> position = this.binderActor.Position;
                return (int)position.Z;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Z == value)
                {
                    return;
                }
                Position originalValue = this.Position;
                this.binderActor.Position = new Vector3<float>(this.X, this.Y, value);
                if (this.stateChangeHandlers != null)
                {
                    this.NotifyStateChanged("Z", originalValue.Z, this.Z);
                    this.NotifyStateChanged("Position", originalValue, this.Position);
                }
            }
        }

        /// <summary>
        /// W means for width of contents and positive values, only. Read-only property.
        /// <example>
        /// An example of implementation for getting W using 'W' attribute.
        /// <code>
        /// int currentPositionW = testRect.W;
        /// </code>
        /// </example>
        /// </summary>
        public int W
        {
            get
            {
                if (IsDisposed)
                {
                    return 0;
                }
                Vector2<float> size = this.binderActor.Size;
                return (int)size.X;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.W == value)
                {
                    return;
                }
                Size originalValue = this.Size;
                this.binderActor.Width = value;
                if (this.stateChangeHandlers != null)
                {
                    this.NotifyStateChanged("W", originalValue.W, this.W);
                    this.NotifyStateChanged("Size", originalValue, this.Size);
                }
            }
        }

        /// <summary>
        /// H means for height of contents and positive values, only (read-only).
        /// <example>
        /// An example of implementation for getting W using 'H' attribute.
        /// <code>
        /// int currentPositionH = (int)testRect1.H;
        /// </code>
        /// </example>
        /// </summary>
        public int H
        {
            get
            {
                if (IsDisposed)
                {
                    return 0;
                }
                Vector2<float> size = this.binderActor.Size;
                return (int)size.Y;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.H == value)
                {
                    return;
                }
                Size originalValue = this.Size;
                this.binderActor.Height = value;
                if (this.stateChangeHandlers != null)
                {
                    this.NotifyStateChanged("H", originalValue.H, this.H);
                    this.NotifyStateChanged("Size", originalValue, this.Size);
                }
            }
        }

        /// <summary>
        /// Parent halo content object (type of ContentView) that contains current content object as its child content.
        /// <para>If content is added to a parent content view, the content becomes child of the parent content view</para>
        /// and inherits its properties such as position, scale, etc..
        ///
        /// <example>
        /// An example of getting parent content of content
        /// <code>
        /// View nextView = focusedContent.Parent as View;
        /// </code>
        /// </example>
        /// </summary>
        public ContentView Parent
        {
            get
            {
                return IsDisposed ? null : this.parent;
            }
            internal set
            {
                if (IsDisposed)
                {
                    return;
                }
                View originalValue = this.Parent;
                this.parent = value;
                NotifyStateChanged("Parent", originalValue, this.Parent);
            }
        }

        /// <summary>
        /// Color in RGBA format for background or scene color depending on halo content type.
        /// <example>
        /// Example of setting background color with 'BGColor' using 'Color' class
        /// <code>
        /// BeforeLayer.BGColor = new Color(0xA8, 0xA8, 0xA8, 0xFF);
        /// </code>
        /// </example>
        /// </summary>
        public Color Color
        {
            get
            {
                return IsDisposed ? null :
                    new Color((int)this.binderActor.Color.X, (int)this.binderActor.Color.Y, (int)this.binderActor.Color.Z, (int)this.binderActor.Color.W);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Color.Equals(value))
                {
                    return;
                }
                Color originalValue = this.Color;
                this.binderActor.Color = new Vector4<byte>((byte)value.R, (byte)value.G, (byte)value.B, (byte)value.A);
                this.NotifyStateChanged("Color", originalValue, this.Color);
            }
        }

        /// <summary>
        /// An abstract variable that should be used in a subclass to set up the anchor position.
        /// This `AnchorPoint` property is used as a reference for the changing of the position of the object.
        /// </summary>
        /// <value>Vector3 containing the x, y, and z axis dimensions</value>
        /// <returns>Vector3 containing the x, y, and z axis dimensions</returns>
        public AnchorPoint AnchorPoint
        {
            get
            {
                return IsDisposed ? null : new AnchorPoint(this.binderActor.AnchorPoint.X, this.binderActor.AnchorPoint.Y, this.binderActor.AnchorPoint.Z);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                this.binderActor.AnchorPoint = new Vector3<float>(value.X, value.Y, value.Z);
            }
        }

        /// <summary>
        /// Position2D value for X, Y.
        /// <example>
        /// <para>Position attribute with getting Position2D.X, Position2D.Y with initial value.</para> 
        /// An example of implementation for setting X, Y policy using 'Position2D' attribute.
        /// <code>
        /// testRect1.Position2D
        /// 		= new Position2D(500, 200);
        /// </code>
        /// </example>
        /// </summary>
        public Position2D Position2D
        {
            get
            {
                return IsDisposed ? null : new Position2D(this.X, this.Y);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Position2D.Equals(value))
                {
                    return;
                }
                Position originalValue = this.Position;
                this.binderActor.Position = new Vector3<float>(value.X, value.Y, 0);
                if (this.stateChangeHandlers != null)
                {
                    if (originalValue.X != this.X)
                    {
                        this.NotifyStateChanged("X", originalValue.X, this.X);
                    }
                    if (originalValue.Y != this.Y)
                    {
                        this.NotifyStateChanged("Y", originalValue.Y, this.Y);
                    }
                    this.NotifyStateChanged("Position2D", new Position2D(originalValue.X, originalValue.Y), this.Position2D);
                    this.NotifyStateChanged("Position", originalValue, this.Position);
                }
            }
        }

        /// <summary>
        /// Position to include X(Horizontal position), Y(Vertical position), Z(Z-order stack position in case content of same parent view container).
        /// <example>
        /// An example of implementation for setting X, Y policy using 'Position' attribute.
        /// <code>
        /// testRect.Position = new Position(100, 200, 0);
        /// </code>
        /// </example>
        /// </summary>
        public Position Position
        {
            get
            {
                return IsDisposed ? null : new Position(this.X, this.Y, this.Z);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Position2D.Equals(value))
                {
                    return;
                }
                Position originalValue = this.Position;
                this.binderActor.Position = new Vector3<float>(value.X, value.Y, value.Z);
                if (this.stateChangeHandlers != null)
                {
                    if (originalValue.X != this.X)
                    {
                        this.NotifyStateChanged("X", originalValue.X, this.X);
                    }
                    if (originalValue.Y != this.Y)
                    {
                        this.NotifyStateChanged("Y", originalValue.Y, this.Y);
                    }
                    if (originalValue.Z != this.Z)
                    {
                        this.NotifyStateChanged("Z", originalValue.Z, this.Z);
                    }
                    if (originalValue.X != this.X || originalValue.Y != this.Y)
                    {
                        this.NotifyStateChanged("Position2D", new Position2D(originalValue.X, originalValue.Y), this.Position2D);
                    }
                    this.NotifyStateChanged("Position", originalValue, this.Position);
                }
            }
        }

        /// <summary>
        /// Size to include W(Horizontal size), H (Vertical size).
        /// <example>
        /// An example of implementation for setting size using 'Size' attribute.
        /// <code>
        /// testRect.Size = new Size(ContentSize.W * 1.5, ContentSize.H * 1.9);
        /// </code>
        /// </example>
        /// </summary>
        public Size Size
        {
            get
            {
                return IsDisposed ? null : new Size(this.W, this.H);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Size.Equals(value))
                {
                    return;
                }
                Size originalValue = this.Size;
                this.binderActor.Width = value.W;
                this.binderActor.Height = value.H;
                if (this.stateChangeHandlers != null)
                {
                    if (originalValue.W != this.W)
                    {
                        this.NotifyStateChanged("W", originalValue.W, this.W);
                    }
                    if (originalValue.H != this.H)
                    {
                        this.NotifyStateChanged("H", originalValue.H, this.H);
                    }
                    this.NotifyStateChanged("Size", originalValue, Size);
                }
            }
        }

        /// <summary>
        /// Alpha-transparent value for halo content.
        /// <example>
        /// An example of implementation for setting opacity value using 'Opacity' attribute.
        ///<code>
        /// testRect.Opacity = (int)Math.Ceiling((parameter.Opacity *= 1.5));;
        /// </code>
        /// </example>
        /// </summary>
        public int Opacity
        {
            get
            {
                return IsDisposed ? 0 : this.binderActor.Opacity;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Opacity == value)
                {
                    return;
                }
                int originalValue = this.Opacity;
                byte[] valueBytes = System.BitConverter.GetBytes(value);
                this.binderActor.Opacity = valueBytes[0];
                this.NotifyStateChanged("Opacity", originalValue, this.Opacity);
            }
        }

        /// <summary>
        /// Scaling level of each content including X,Y, and Z axis on the half-sphere screen.
        /// <example>
        /// An example of implementation for setting scale using 'Scale' attribute.
        /// <code>
        /// testRect.Scale = scale;
        /// </code>
        /// </example>
        /// </summary>
        public Scale Scale
        {
            get
            {
                return IsDisposed ? null : new Scale(Actor.Scale.X, Actor.Scale.Y, Actor.Scale.Z);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Scale.Equals(value))
                {
                    return;
                }
                Scale originalValue = this.Scale;
                this.Actor.Scale = new Vector3<double>(value.X, value.Y, value.Z);
                this.NotifyStateChanged("Scale", originalValue, Scale);
            }
        }

        /// <summary>
        /// Boolean value for fitting width in case width fit is available.
        /// <example>
        /// An example of implementation for enablign width fit using 'AutoFitWidth' attribute.
        /// <code>
        /// Attributes viewAttributes = new Attributes();
        /// scrollBarView.AutoFitWidth = true;
        /// </code>
        /// </example>
        /// </summary>
        public bool AutoFitWidth
        {
            get
            {
                return this.autoFixWidth;
            }
            set
            {
                this.autoFixWidth = value;
            }
        }

        /// <summary>
        /// Boolean value for fitting height in case height fit is available
        /// <example>
        /// An example of implementation for enabling height fit using 'AutoFitWidth' attribute.
        /// <code>
        /// Attributes viewAttributes = new Attributes();
        /// scrollBarView.AutoFitHeight = true;
        /// </code>
        /// </example>
        /// </summary>
        public bool AutoFitHeight
        {
            get
            {
                return this.autoFixHeight;
            }
            set
            {
                this.autoFixHeight = value;
            }
        }

        /// <summary>
        /// Name of content object
        /// <example>
        /// <code>
        /// Content.Attributes viewAttributes = new Content.Attributes();
        /// scrollBarView.Name = "testview";
        /// </code>
        /// </example>
        /// </summary>
        public string Name
        {
            get
            {
                return IsDisposed ? null : this.binderActor.Name;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (this.Name == value)
                {
                    return;
                }
                string originalValue = this.Name;
                this.binderActor.Name = value;
                this.NotifyStateChanged("Name", originalValue, this.Name);
            }
        }

        /// <summary>
        /// String value representing type ("View", "Image", "Video", "Gui", "Scene", etc.) of object in run-time.
        /// <para>Type is to be useful for the sype of the halo content objects.</para>
        /// This is string value representing type of object in halo run-time. For example, "View", "Image" and so on.
        /// <example>
        /// An example of implementation for getting type using 'Type' attribute.
        /// <code>
        /// if ("Video" == content.Type)
        /// {
        /// }
        /// </code>
        /// </example>
        /// </summary>
        /// <value>string type name</value>
        public virtual string Type
        {
            get
            {
                return IsDisposed ? null : this.GetType().ToString();
            }
        }

        /// <summary>
        /// Halo property state changed event that user can listen the event.
        /// <example>
        /// An example of implementation for how to use 'PropertyChangedEvent' event using *testRect.PropertyChangedEvent +=
        /// (object sender, PropertyChangedEventArgs e) => {}*.
        /// <code>
        /// testRect.PropertyChangedEvent += (object sender, PropertyChangedEventArgs e)
        /// 		=> {
        /// 			HaloLogger.WriteLine($"++[Before Value]" + e.OriginalValue);
        /// 			HaloLogger.WriteLine($"++[Changed Value]" + e.Value);
        /// 		};
        /// </code>
        /// </example>
        /// </summary>
        /// <value>EventHandler typed as PropertyChangedEventArgs</value>
        public event System.EventHandler<PropertyChangedEventArgs> PropertyChangedEvent
        {
            add
            {
                this.stateChangeHandlers += value;
            }
            remove
            {
                this.stateChangeHandlers -= value;
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Content()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose memory
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose memory
        /// </summary>
        /// <param name="disposing">flag if true, called by user otherwise called by destructor</param>
        protected virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }
            if (disposing)
            {
                if (this.Parent != null)
                {
                    this.Parent.RemoveContent(this); // remove from parent
                }
                this.parent = null;
                this.stateChangeHandlers = null;
            }

            // each object disposes
            this.shadow = null;
            this.binderActor.Dispose();
            this.binderActor = null;

            IsDisposed = true;
        }

        /// <summary>
        /// Update attributes of content including all initial attributes
        /// <example>
        /// This is an example of creating a detached View instance.
        /// <code>
        /// Halo.View view = new Halo.View();
        ///
        ///     	
        /// Content.Attributes viewAttributes = new Content.Attributes();
        /// viewAttributes.Position = new Position2D(100, 200);
        /// viewAttributes.Size = new Size(600, 500);
        /// viewAttributes.BGColor = new Color(0, 255, 0, 255);
        /// viewAttributes.Opacity = 1.0f;
        /// viewAttributes.Scale = new Scale(0.5f, 0.5f, 0.5f);
        /// viewAttributes.AutoFitWidth = true;
        ///
        /// view.UpdateAttrs(viewAttributes);
        ///
        /// testView.UpdateAttrs(new View.Attributes()
        ///     {
        /// 	    Position2D = new Position2D(1, 1),   
        /// 	    Color = new Color(255, 0, 0, 128),
        /// 	    Size = new Size(640, 480),
        /// 	    Opacity = 255,
        /// 	    Scale = new Scale(2, 3, 1),
        /// 	    AutoFitWidth = false,
        /// 	    AutoFitHeight = false
        /// 	});
        ///     
        /// </code>
        /// </example>
        /// </summary>
        /// <param name="attr">attributes</param>
        public void UpdateAttrs(Content.Attributes attr)
        {
            if (attr.Position != null)
            {
                this.binderActor.Position = new Vector3<float>(attr.Position.X, attr.Position.Y, 0);
            }
            if (attr.Size != null)
            {
                this.Size = attr.Size;
            }
            if (attr.BGColor != null)
            {
                this.Color = attr.BGColor;
            }
            if (attr.Opacity != null)
            {
                this.Opacity = (int)attr.Opacity;
            }
            if (attr.Scale != null)
            {
                this.Scale = attr.Scale;
            }
            if (attr.AutoFitWidth != null)
            {
                this.AutoFitWidth = (bool)attr.AutoFitWidth;
            }
            if (attr.AutoFitHeight != null)
            {
                this.AutoFitHeight = (bool)attr.AutoFitHeight;
            }
            if (attr.Name != null)
            {
                this.Name = attr.Name;
            }
        }

        /// <summary>
        /// Show visual content *user can see contents after this method is called*.
        /// <example>
        /// An example of implementation for showing Content to screen using 'Show' method.
        /// <code>
        /// public void Show()
        /// {
        /// 	FocusableContent focusableParent = (FocusableContent)Parent;
        /// 	if (idx == focusableParent.FocusedIndex)
        /// 	{
        /// 		Focus();
        /// 		border.Show();
        /// 	}
        /// }
        /// </code>
        /// </example>
        /// </summary>
        public void Show()
        {
            if (IsDisposed)
            {
                return;
            }
            this.binderActor.Visible = true;
        }

        /// <summary>
        /// Hide visual content *user can not see contents after this method is called*.
        /// <example>
        /// An example of implementation for hiding Content using 'Hide' method.
        /// <code>
        /// private void FocusedOutStateStarted(object sender, EventArgs e)
        /// {
        /// 	border.AutoFitWidth = false;
        /// 	border.AutoFitHeight = false;
        /// 	border.Hide();
        /// }
        /// </code>
        /// </example>
        /// </summary>
        public void Hide()
        {
            if (IsDisposed)
            {
                return;
            }
            this.binderActor.Visible = false;
        }

        /// <summary>
        /// Raise visual content objects one level up over its parent.
        /// Absolute Z position remains same but its Z-order is raised forward based upon its parent view
        /// <example>
        /// An example of implementation for raising object one level up using 'Raise' method.
        /// <code>
        /// testRect1.Raise();
        /// </code>
        /// </example>
        /// </summary>
        public void Raise()
        {
            if (IsDisposed)
            {
                return;
            }
            this.binderActor.Raise();
        }

        /// <summary>
        /// Lower visual content objects one level down below its child.
        /// Absolute Z position remains same but its Z-order is raised backward based upon its parent view
        /// <example>
        /// An example of implementation is the same as Raise method.
        /// </example>
        /// </summary>
        public void Lower()
        {
            if (IsDisposed)
            {
                return;
            }
            this.binderActor.Lower();
        }

        /// <summary>
        /// Raise visual content objects to top over siblings and its child.
        /// Absolute Z position remains same but its Z-order is raised forward based upon its parent view
        /// <example>
        /// An example of implementation for raising object to top using 'RaiseToTop' method.
        /// <code>
        ///  // Next item focus-in
        ///  nextView.Scale = new Scale(1.2, 1.2, 1);
        ///  nextView.SetFocus();
        ///  nextView.RaiseToTop();
        /// // on code omitted...
        /// </code>
        /// </example>
        /// </summary>
        public void RaiseToTop()
        {
            if (IsDisposed)
            {
                return;
            }
            this.binderActor.Top();
        }

        /// <summary>
        /// Lower visual content objects to bottom over siblings and its child.
        /// Absolute Z position remains same but its Z-order is raised backward based upon its parent view
        /// <example>
        /// An example of implementation for lowering object to bottom using 'LowerToBottom' method.
        /// <code>
        /// nextView.LowerToBottom();
        /// </code>
        /// </example>
        /// </summary>
        public void LowerToBottom()
        {
            if (IsDisposed)
            {
                return;
            }
            this.binderActor.Bottom();
        }

        /// <summary>
        /// Raise visual content objects beside its sibling.
        /// Absolute Z position remains same but its Z-order is raised forward
        /// <param name="sibling"> sibling circular content object</param>
        /// <example>
        /// An example of implementation for setting child object above its sibling using 'SetAbove' method
        /// is described in circular visual example such as *list* object.
        /// <code>
        /// // The method is to set *circularItem* above *selectedView*.
        /// circularItem.SetAbove(selectedView);
        /// // on code omitted...
        /// </code>
        /// </example>
        /// </param>
        public void SetAbove(Content sibling)
        {
            if (IsDisposed)
            {
                return;
            }
            if (sibling == null)
            {
                return;
            }

            this.Actor.SetAbove(sibling.Actor);
        }

        /// <summary>
        /// Lower visual content objects beside its sibling.
        /// Absolute Z position remains same but its Z-order is raised backward
        /// <param name="sibling"> sibling circular content object</param>
        /// <example>
        /// An example of implementation for setting child object below its sibling using 'SetBelow' method
        /// is described in circular visual example such as *list* object.
        /// <code>
        /// // The method is to set *circularItem* below *selectedView*.
        /// circularItem.SetBelow(selectedView);
        /// // on code omitted...
        /// </code>
        /// </example>
        /// </param>
        public void SetBelow(Content sibling)
        {
            if (IsDisposed)
            {
                return;
            }
            if (sibling == null)
            {
                return;
            }
            this.Actor.SetBelow(sibling.Actor);
        }

        /// <summary>
        /// Get property of current content using given property which is string name
        /// <para>'X', 'Y', 'Z', 'Position', 'Position2D', 'W', 'H', 'Size', 'Opacity', 'Scale', 'Scale.X',</para>
        /// <para>'Scale.Y', 'Scale.Z', 'Color'</para>
        /// <example>
        /// Get property value with using 'GetProperty' method.
        /// <code>
        /// if (clock3DView.GetProperty("X") == null)
        /// {
        /// }
        /// </code>
        /// </example>
        /// </summary>
        /// <param name="property">property name</param>
        /// <returns>object</returns>
        public virtual object GetProperty(string property)
        {
            object result;
            if (IsDisposed)
            {
                return null;
            }
            switch (property)
            {
                case "X":
                    result = this.X;
                    break;
                case "Y":
                    result = this.Y;
                    break;
                case "Z":
                    result = this.Z;
                    break;
                case "Position2D":
                    result = this.Position2D;
                    break;
                case "Position":
                    result = this.Position;
                    break;
                case "W":
                    result = this.W;
                    break;
                case "H":
                    result = this.H;
                    break;
                case "Size":
                    result = this.Size;
                    break;
                case "Opacity":
                    result = this.Opacity;
                    break;
                case "Scale":
                    result = this.Scale;
                    break;
                case "Scale.X":
                    result = this.Scale.X;
                    break;
                case "Scale.Y":
                    result = this.Scale.Y;
                    break;
                case "Scale.Z":
                    result = this.Scale.Z;
                    break;
                case "Color":
                    result = this.Color;
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Set property of current content using given property which is string name
        /// <para>'X', 'Y', 'Z', 'Position', 'Position2D', 'W', 'H', 'Size', 'Opacity', 'Scale', 'Scale.X',</para>
        /// <para>'Scale.Y', 'Scale.Z', 'Color'</para>
        /// <example>
        /// Set property value with using 'SetProperty' method.
        /// <code>
        /// child.SetProperty("Scale.X", 1.0f);
        /// </code>
        /// </example>
        /// </summary>
        /// <param name="property">property name string typed</param>
        /// <param name="value">value which is object typed</param>
        public virtual void SetProperty(string property, object value)
        {
            if (IsDisposed)
            {
                return;
            }
            switch (property)
            {
                case "X":
                    this.X = (int)value;
                    break;
                case "Y":
                    this.Y = (int)value;
                    break;
                case "Z":
                    this.Z = (int)value;
                    break;
                case "Position2D":
                    this.Position2D = value as Position2D;
                    break;
                case "Position":
                    this.Position = value as Position;
                    break;
                case "W":
                    this.W = (int)value;
                    break;
                case "H":
                    this.H = (int)value;
                    break;
                case "Size":
                    this.Size = value as Size;
                    break;
                case "Opacity":
                    this.Opacity = (int)value;
                    break;
                case "Scale":
                    this.Scale = value as Scale;
                    break;
                case "Scale.X":
                    this.Scale = new Scale(System.Convert.ToDouble(value), this.Scale.Y, this.Scale.Z);
                    break;
                case "Scale.Y":
                    this.Scale = new Scale(this.Scale.X, System.Convert.ToDouble(value), this.Scale.Z);
                    break;
                case "Scale.Z":
                    this.Scale = new Scale(this.Scale.X, this.Scale.Y, System.Convert.ToDouble(value));
                    break;
                case "Color":
                    this.Color = value as Color;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// For internal
        /// </summary>
        internal HaloBinder.Actor Actor
        { 
            get
            {
                return this.binderActor;
            }
            set
            {
                this.binderActor = value;
            }
        }

        /// <summary>
        /// Shadow instance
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
                    this.shadow = new Shadow(this.Actor);
                }
                return this.shadow;
            }
        }

        /// <summary>
        /// Create actual object for implementation after its derving
        /// </summary>
        protected abstract void CreateActor();

        /// <summary>
        /// Internal helper method to inform halo content has been informed when property has been changed or updated.
        /// </summary>
        /// <param name="property">name</param>
        /// <param name="originalValue">original object type value</param>
        /// <param name="value">value object type value changed</param>
        protected void NotifyStateChanged(string property, object originalValue, object value)
        {
            if (IsDisposed)
            {
                return;
            }
            PropertyChangedEventArgs args = new PropertyChangedEventArgs(property, originalValue, value);
            OnStateChanged(this, args);
        }

        /// <summary>
        /// Notify the operation on state changed
        /// </summary>
        /// <param name="sender">sender content</param>
        /// <param name="e">event argument event data</param>
        private void OnStateChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.stateChangeHandlers != null)
            {
                this.stateChangeHandlers(sender, e);
            }
        }

        /// <summary>
        /// Object information dump
        /// </summary>
        /// <param name="layer">layer depth based at 1</param>
        protected internal virtual void DumpObjectInfo(int layer)
        {
        }
    }
}
