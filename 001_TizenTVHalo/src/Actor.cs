/*
 * Wraps a native HaloBinder actor in a managed scene-graph node. The node keeps its own
 * parent/child tree in step with the native one, and its geometry, color, name and visibility
 * properties read from and write to the native actor. Every setter that changes a value raises
 * PropertyChangedEvent through NotifyStateChanged and the virtual OnStateChanged, with the old and
 * new values. Explicit disposal tears down the subtree first and then detaches from the parent.
 * Orientation is resolved by walking up the parents.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class Actor : IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChangedEvent. The Size, Position2D and Position setters
        /// test it and skip their notifications when nobody is subscribed.
        /// </summary>
        protected EventHandler<PropertyChangedEventArgs> propertyChanged = null;
        private bool disposedValue = false;
        /// <summary>
        /// Managed mirror of the native parent. Only the internal Parent setter changes it, through
        /// Add and Remove. Dispose clears it.
        /// </summary>
        private Actor parent = null;
        /// <summary>
        /// Managed visibility flag. IsVisible combines it with the native actor's own Visible flag.
        /// </summary>
        private bool isVisible = true;
        protected HaloBinder.Actor binderActor = null;
        /// <summary>
        /// Changing this through StateReverseEnable pushes the change down the subtree via
        /// UpdateOrientation.
        /// </summary>
        private bool enableReversiable = true;
        /// <summary>
        /// Raw orientation setting. ReferToParent is resolved to a concrete direction only by
        /// validOrientation.
        /// </summary>
        private Orientation orientation = Orientation.ReferToParent;
        /// <summary>
        /// Children in the order they were added. An explicit Dispose sets it to null, which
        /// UpdateOrientation and OnObjectDumpTriggered check for.
        /// </summary>
        protected LinkedList<Actor> childList = null;

        /// <summary>
        /// CreateActor is virtual and runs here. An override therefore runs before the derived
        /// constructor body and must not depend on fields that body sets.
        /// </summary>
        public Actor()
        {
            childList = new LinkedList<Actor>();
            CreateActor();
            Show();
        }

        /// <summary>
        /// Runs the default setup first, then applies only the attributes that are non-null.
        /// </summary>
        public Actor(Attributes attr) : this()
        {
            UpdateAttrs(attr);
        }

        /// <summary>
        /// Snapshots the current properties into a new Attributes. The getters already build fresh
        /// objects, and Clone copies them again. On a disposed actor the getters return null and
        /// Opacity returns 0. Passing the result to UpdateAttrs on another actor copies these
        /// values across.
        /// </summary>
        public Attributes Clone()
        {
            Attributes newAttrs = new Attributes {
                Position = this.Position == null ? null : this.Position.Clone(),
                Size = this.Size == null ? null : this.Size.Clone(),
                Color = this.Color == null ? null : this.Color.Clone(),
                Opacity = Opacity,
                Rotation = this.Rotation == null ? null : this.Rotation.Clone(),
                Scale = this.Scale == null ? null : this.Scale.Clone(),
                AnchorPoint = this.AnchorPoint,
                Name = Name
            };
            return newAttrs;
        }

        /// <summary>
        /// The finalizer passes false, so it does not touch children or the parent. Only the native
        /// actor is released.
        /// </summary>
        ~Actor()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each non-null field goes through its public setter, so each real change raises its own
        /// notification, in this order. Null fields leave their property unchanged. attr itself
        /// must not be null.
        /// </summary>
        public void UpdateAttrs(Attributes attr)
        {
            if (attr.Position != null) { this.Position = attr.Position; }
            if (attr.Size != null) { this.Size = attr.Size; }
            if (attr.Color != null) { this.Color = attr.Color; }
            if (attr.Opacity !=null) { Opacity = attr.Opacity.Value; }
            if (attr.AnchorPoint!=null) { this.AnchorPoint = attr.AnchorPoint; }
            if (attr.Rotation!=null) {this.Rotation = attr.Rotation; }
            if (attr.Scale!=null) {this.Scale = attr.Scale; }
            if (attr.Name !=null) {Name = attr.Name; }
        }

        public virtual void Add(Actor child)
        {
            // Adding an actor that is already a child does nothing. Re-parenting goes in four
            // steps: detach from the old parent (native and managed), attach natively, set Parent
            // (which raises a Parent event on the child), then append to childList.
            if (IsDisposed) return;
            
            if (childList.Find(child) != null)
            {
                return;
            }
            Actor oldParent = child.Parent;
            
            if (oldParent != null)
            {
                // The old parent's Remove sets the child's Parent to null first. Listeners on the
                // child therefore see two Parent events: old parent to null, then null to this.
                oldParent.Remove(child);
            }
            BinderActor.AddChild(child.BinderActor);
            child.Parent = this;
            childList.AddLast(child);
        }

        public virtual void Remove(Actor child)
        {
            // Does nothing if child is not a direct child. Otherwise it unlinks the managed list,
            // then the native actor, then clears the child's Parent.
            if (IsDisposed) return;
            
            if (childList.Find(child) == null)
            {
                return;
            }
            childList.Remove(child);
            BinderActor.RemoveChild(child.BinderActor);
            child.Parent = null;
        }
        /// <summary>
        /// Acts only when the actor is currently hidden. It sets both the managed and the native
        /// flag and reports Visibility changing from false to true.
        /// </summary>
        public virtual void Show()
        {
            if (IsDisposed || isVisible)
            {
                return;
            }
            isVisible = true;
            binderActor.Visible = true;
            NotifyStateChanged("Visibility", !isVisible, isVisible);
        }

        public virtual void Hide()
        {
            if (IsDisposed || !isVisible)
            {
                return;
            }
            isVisible = false;
            binderActor.Visible = false;
            NotifyStateChanged("Visibility", !isVisible, isVisible);
        }

        public bool IsDisposed
        {
            get
            {
                return disposedValue;
            }
            private set
            {
                if (disposedValue == value)
                {
                    return;
                }
                disposedValue = value;
                NotifyStateChanged("IsDisposed", !disposedValue, disposedValue);
            }
        }

        /// <summary>
        /// Reads as null once the actor is disposed. The setter is internal so that only Add and
        /// Remove change it, and it reports both the old and the new parent.
        /// </summary>
        public Actor Parent
        {
            get
            {
                return IsDisposed ? null : parent;
            }
            internal set
            {
                if (IsDisposed || parent == value)
                {
                    return;
                }
                Actor oldParent = parent;
                parent = value;
                NotifyStateChanged("Parent", oldParent, parent);
            }
        }

        /// <summary>
        /// The getter builds a new Rotation from the native double vector on every read. The setter
        /// reads Rotation before and after the native write, so the event carries values read back
        /// from the binder.
        /// </summary>
        public Rotation Rotation
        {
            get
            {
                return IsDisposed ? null : new Rotation(BinderActor.Rotation.X, BinderActor.Rotation.Y, BinderActor.Rotation.Z);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Rotation.Equals(value))
                {
                    return;
                }
                Rotation oldRotation = Rotation;
                BinderActor.Rotation = new Vector3<double>(value.X, value.Y, value.Z);
                NotifyStateChanged("Rotation", oldRotation, Rotation);
            }
        }

        /// <summary>
        /// The native opacity is a byte. The setter's cast keeps only the low 8 bits in the default
        /// unchecked context, so 256 becomes 0 and 300 becomes 44.
        /// </summary>
        public int Opacity
        {
            get
            {
                return IsDisposed ? 0 : binderActor.Opacity;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Opacity == value)
                {
                    return;
                }
                int curOpacity = Opacity;
                binderActor.Opacity = (byte)value;
                NotifyStateChanged("Opacity", curOpacity, Opacity);
            }
        }

        /// <summary>
        /// True only when the actor is not disposed and both the managed flag and the native
        /// Visible flag are set.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return IsDisposed ? false : isVisible && binderActor.Visible;
            }
        }

        /// <summary>
        /// The native width is a float that the getter truncates to int. The setter keeps the
        /// native height, calls OnResize with the new size, then raises W followed by Size.
        /// </summary>
        public int W
        {
            get
            {
                return IsDisposed ? 0 : (int)binderActor.Size.X;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (W == value)
                {
                    return;
                }
                Size size = Size;
                binderActor.Size = new Vector2<float>(value, binderActor.Size.Y);
                OnResize(W, H);
                NotifyStateChanged("W", size.W, W);
                NotifyStateChanged("Size", size, Size);
            }
        }

        /// <summary>
        /// Same as W for the height: keeps the native width, calls OnResize, then raises H followed
        /// by Size.
        /// </summary>
        public int H
        {
            get
            {
                return IsDisposed ? 0 : (int)binderActor.Size.Y;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }

                if (H == value)
                {
                    return;
                }
                Size size = Size;
                binderActor.Size = new Vector2<float>(binderActor.Size.X, value);
                OnResize(W, H);
                NotifyStateChanged("H", size.H, H);
                NotifyStateChanged("Size", size, Size);
            }
        }


        /// <summary>
        /// Y and Z are taken from the truncating int getters. Writing X therefore also truncates
        /// fractional native Y and Z, for example a Y of 10.7 is stored back as 10. It raises X,
        /// Position2D and Position.
        /// </summary>
        public int X
        {
            get
            {
                return IsDisposed ? 0 : (int)binderActor.Position.X;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (X == value)
                {
                    return;
                }
                Position position = Position;
                binderActor.Position = new Vector3<float>(value, Y, Z);
                if (position != null)
                {
                    NotifyStateChanged("X", position.X, X);
                    NotifyStateChanged("Position2D", new Position2D(position.X, position.Y), Position2D);
                }
                NotifyStateChanged("Position", position, Position);
            }
        }

        /// <summary>
        /// Rewrites the position with the truncated X and Z and the new Y, then raises Y,
        /// Position2D and Position.
        /// </summary>
        public int Y
        {
            get
            {
                return IsDisposed ? 0 : (int)binderActor.Position.Y;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Y == value)
                {
                    return;
                }
                Position position = Position;
                binderActor.Position = new Vector3<float>(X, value, Z);
                NotifyStateChanged("Y", position.Y, Y);
                NotifyStateChanged("Position2D", new Position2D(position.X, position.Y), Position2D);
                NotifyStateChanged("Position", position, Position);
            }
        }

        /// <summary>
        /// Changing Z leaves the 2D position unchanged, so only Z and Position are raised.
        /// </summary>
        public int Z
        {
            get
            {
                return IsDisposed ? 0 : (int)binderActor.Position.Z;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Z == value)
                {
                    return;
                }
                Position position = Position;
                binderActor.Position = new Vector3<float>(X, Y, value);
                NotifyStateChanged("Z", position.Z, Z);
                NotifyStateChanged("Position", position, Position);
            }
        }
        /// <summary>
        /// Unlike W and H, this raises only Size and no per-axis events. OnResize is still called
        /// even when no one is subscribed.
        /// </summary>
        public Size Size
        {
            get
            {
                return IsDisposed ? null : new Size((int)binderActor.Size.X, (int)binderActor.Size.Y);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Size.Equals(value))
                {
                    return;
                }

                Size oldValue = Size;
                binderActor.Size = new Vector2<float>(value.W, value.H);
                OnResize(value.W, value.H);
                if (propertyChanged != null)
                {
                    NotifyStateChanged("Size", oldValue, Size);
                }
            }
        }

        /// <summary>
        /// Keeps the native Z exactly as stored, because it reads binderActor.Position.Z directly
        /// instead of the truncating Z getter. It raises Position2D and Position.
        /// </summary>
        public Position2D Position2D
        {
            get
            {
                return IsDisposed ? null : new Position2D((int)binderActor.Position.X, (int)binderActor.Position.Y);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Position2D.Equals(value))
                {
                    return;
                }
                Position oldValue = Position;
                binderActor.Position = new Vector3<float>(value.X, value.Y, binderActor.Position.Z);
                if (propertyChanged != null)
                {
                    NotifyStateChanged("Position2D", new Position2D(oldValue.X, oldValue.Y), Position2D);
                    NotifyStateChanged("Position", oldValue, Position);
                }
            }
        }

        /// <summary>
        /// Raises per-axis events only for axes that changed. For example, going from (1,2,3) to
        /// (1,5,3) raises Y, Position2D and Position. No Z event is ever raised here.
        /// </summary>
        public Position Position
        {
            get
            {
                return IsDisposed ? null : new Position((int)binderActor.Position.X, (int)binderActor.Position.Y, (int)binderActor.Position.Z);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Position.Equals(value))
                {
                    return;
                }
                Position oldValue = Position;
                binderActor.Position = new Vector3<float>(value.X, value.Y, value.Z);
                if (propertyChanged != null)
                {
                    if (oldValue.X != Position.X)
                    {
                        NotifyStateChanged("X", oldValue.X, X);
                    }
                    if (oldValue.Y != Position.Y)
                    {
                        NotifyStateChanged("Y", oldValue.Y, Y);
                    }
                    if (oldValue.X != Position.X || oldValue.Y != Position.Y)
                    {
                        NotifyStateChanged("Position2D", new Position2D(oldValue.X, oldValue.Y), Position2D);
                    }
                    NotifyStateChanged("Position", oldValue, Position);
                }
            }
        }

        /// <summary>
        /// Same pattern as Rotation: value comparison, native write, then an event with values read
        /// back from the binder.
        /// </summary>
        public Scale Scale
        {
            get
            {
                return IsDisposed ? null : new Scale(binderActor.Scale.X, binderActor.Scale.Y, binderActor.Scale.Z);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Scale.Equals(value))
                {
                    return;
                }
                Scale lastSize = Scale;
                binderActor.Scale = new Vector3<double>(value.X, value.Y, value.Z);
                NotifyStateChanged("Scale", lastSize, Scale);
            }
        }

        /// <summary>
        /// Each component is cast to byte before the native write, and the getter rebuilds a Color
        /// from the stored native bytes.
        /// </summary>
        public Color Color
        {
            get
            {
                return IsDisposed ? null : new Color(binderActor.Color.X, binderActor.Color.Y, binderActor.Color.Z, binderActor.Color.W);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Color.Equals(value))
                {
                    return;
                }
                Color oldValue = Color;
                binderActor.Color = new Vector4<byte>((byte)value.R, (byte)value.G, (byte)value.B, (byte)value.A);
                NotifyStateChanged("Color", oldValue, Color);
            }
        }

        /// <summary>
        /// Uses string equality, so setting the same text again raises nothing.
        /// </summary>
        public string Name
        {
            get
            {
                return IsDisposed ? null : binderActor.Name;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                if (Name == value)
                {
                    return;
                }
                string oldValue = Name;
                binderActor.Name = value;
                NotifyStateChanged("Name", oldValue, Name);
            }
        }

        /// <summary>
        /// The setter writes straight through, with no equality check and no change event.
        /// </summary>
        public AnchorPoint AnchorPoint
        {
            get
            {
                return IsDisposed ? null : new AnchorPoint(binderActor.AnchorPoint.X, binderActor.AnchorPoint.Y, binderActor.AnchorPoint.Z);
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }
                binderActor.AnchorPoint = new Vector3<float>(value.X, value.Y, value.Z);
            }
        }

        /// <summary>
        /// Adds this actor's Position2D to each ancestor's, recursively. For example, a child at
        /// (10,20) inside a root at (100,50) gives (110,70). Anchor point, scale and rotation are
        /// not taken into account.
        /// </summary>
        public Position2D CurrentWorldPosition
        {
            get
            {
                return parent == null ? Position2D : Position2D + parent.CurrentWorldPosition;
            }
        }

        /// <summary>
        /// Once the actor is disposed, subscribing and unsubscribing are both ignored.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs> PropertyChangedEvent
        {
            add
            {
                if (IsDisposed)
                {
                    return;
                }
                propertyChanged += value;
            }
            remove
            {
                if (IsDisposed)
                {
                    return;
                }
                propertyChanged -= value;
            }
        }

        /// <summary>
        /// The getter still answers after disposal. A real change calls UpdateOrientation so that
        /// the subtree can react.
        /// </summary>
        public virtual bool StateReverseEnable
        {
            get
            {
                return enableReversiable;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }

                if (enableReversiable != value)
                {
                    enableReversiable = value;
                    UpdateOrientation();
                }
            }
        }
        /// <summary>
        /// Returns the raw setting, which may be ReferToParent. Use validOrientation for the
        /// effective direction.
        /// </summary>
        public Orientation Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                if (IsDisposed)
                {
                    return;
                }

                if (orientation != value)
                {
                    orientation = value;
                    UpdateOrientation();
                }
            }
        }

        /// <summary>
        /// The explicit path disposes the children depth-first, then detaches this actor from its
        /// parent. The native actor is released on both paths. disposedValue is written directly
        /// rather than through IsDisposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    while (childList.Count > 0)
                    {
                        // The child is unlinked before it is disposed. When its Dispose calls back
                        // into this.Remove, Find therefore fails and the call returns without
                        // touching the list being drained.
                        Actor child = childList.First.Value;
                        childList.RemoveFirst();
                        child.Dispose();
                    }
                    if (parent != null)
                    {
                        parent.Remove(this);
                    }
                    parent = null;
                    childList = null;
                }
                binderActor.Dispose();
                binderActor = null;
                // Set last. While the children are being disposed, this actor still counts as
                // live, so their calls back into Remove pass the IsDisposed check.
                disposedValue = true;
            }
        }

        /// <summary>
        /// Virtual factory for the native actor. The base creates a plain HaloBinder.Actor.
        /// </summary>
        protected virtual void CreateActor()
        {
            binderActor = new HaloBinder.Actor();
        }

        /// <summary>
        /// Does nothing once the actor is disposed. Otherwise it packs the property name and the
        /// old and new values and routes them through the overridable OnStateChanged.
        /// </summary>
        protected void NotifyStateChanged(string property, object originalValue, object value)
        {
            if (IsDisposed)
                return;

            var e = new PropertyChangedEventArgs(property, originalValue, value);
            OnStateChanged(this, e);
        }

        /// <summary>
        /// Invokes subscribers with the given sender, which is the actor itself when called from
        /// NotifyStateChanged.
        /// </summary>
        protected virtual void OnStateChanged(object sender, PropertyChangedEventArgs e)
        {
            if (propertyChanged != null)
            {
                propertyChanged(sender, e);
            }
        }
        /// <summary>
        /// Hook called after the native size has changed, from W, H and Size. The base does
        /// nothing.
        /// </summary>
        protected virtual void OnResize(int width, int height)
        {
            if (IsDisposed)
                return;
        }

        /// <summary>
        /// The base does no orientation work of its own. It only asks each child, in list order, to
        /// update.
        /// </summary>
        protected virtual void UpdateOrientation()
        {
            if (childList == null)
            {
                return;
            }
            int count = childList.Count;
            if (count <= 0)
            {
                return;
            }
            for (int i = 0; i < count; i++)
            {
                childList.ElementAt(i).UpdateOrientation();
            }
        }
        /// <summary>
        /// True when this actor is actor's parent or any higher ancestor. The walk goes up through
        /// Parent, which reads as null for disposed actors and so ends the walk. An actor is never
        /// its own ancestor.
        /// </summary>
        internal bool IsAncestor(Actor actor)
        {
            return (actor != null) && (actor != this) && ((actor.Parent == this) || IsAncestor(actor.Parent));
        }

        internal HaloBinder.Actor BinderActor
        {
            get
            {
                return binderActor;
            }
        }

        /// <summary>
        /// An actor is mapped when it is live and visible and is either the stage root view or has
        /// a mapped parent. A chain that never reaches the root view is not mapped.
        /// </summary>
        internal bool IsMapped
        {
            get
            {
                bool isTrue = true;
                if (IsDisposed || !IsVisible)
                {
                    return false;
                }

                if (this == Stage.Instance.RootView)
                {
                    return true;
                }
                return Parent != null && Parent.IsMapped == isTrue;

            }
        }

        /// <summary>
        /// Writes one log line per actor. It holds one "- " per layer, then the type name, name,
        /// show or hide, the rounded position and size, and the color as hex bytes. At layer 2, for
        /// example, the line starts "- - [Actor,".
        /// </summary>
        protected virtual void DumpObjectInfo(int layer)
        {
            StringBuilder head = new StringBuilder();
            for (int i = 0; i < layer; i++)
            {
                head.Append(@"- ");
            }
            head.Append("[" + GetType().Name + ",");
            head.Append((Name != null) ? Name : "");
            head.Append(IsVisible ? "\"show\"," : "\"hide\",");
            head.Append("-");
            head.Append("("+ Position.X + "," + Position.Y + "," + Size.W + "," + Size.H + ")" + "]");
            head.Append("[" + "bg_color:" + "\"#" + Color.R.ToString("x2") + Color.G.ToString("x2") + Color.B.ToString("x2") + Color.A.ToString("x2") + "\"" + "]");
            HaloLogger.LogObjectDump(head.ToString());
        }
        /// <summary>
        /// Pre-order walk: this actor is dumped first, then each child at layer + 1.
        /// </summary>
        protected internal virtual void OnObjectDumpTriggered(int layer)
        {
            DumpObjectInfo(layer);
            if (childList == null)
            {
                return;
            }
            int count = childList.Count;
            if (count <= 0)
            {

                return;
            }
            for (int i = 0; i < count; i++)
            {
                childList.ElementAt(i).OnObjectDumpTriggered(layer + 1);
            }
        }
        /// <summary>
        /// L2R and R2L are returned as set. ReferToParent takes the parent's resolved value, and a
        /// root actor with no parent resolves to L2R. Any other value comes back as ReferToParent.
        /// </summary>
        internal Orientation validOrientation()
        {
            Orientation order = Orientation.ReferToParent;
            if (orientation == Orientation.L2R)
            {
                order = Orientation.L2R;
            }
            else if (orientation == Orientation.R2L)
            {
                order = Orientation.R2L;
            }
            else if (orientation == Orientation.ReferToParent)
            {
                if (parent == null)
                {
                    order = Orientation.L2R;
                }
                else
                {
                    order = parent.validOrientation();
                }
            }
            return order;
        }

        /// <summary>
        /// Optional attribute bag. A null field means "leave unchanged" in UpdateAttrs, which is
        /// why Opacity is nullable.
        /// </summary>
        public class Attributes
        {
            public Position Position;
            public Size Size;
            public Color Color;
            public int? Opacity;
            public AnchorPoint AnchorPoint;
            public Rotation Rotation;
            public Scale Scale;
            public string Name;
        }
    }
}
