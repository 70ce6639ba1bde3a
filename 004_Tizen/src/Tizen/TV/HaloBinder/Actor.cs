/*
 * Wraps one native actor handle and exposes its properties and its place among sibling and child
 * actors. Every public accessor and method first checks that it runs on the main thread, then that
 * the object is not disposed, and then forwards to ActorInterop with baseHandle. The constructor
 * creates the native actor and then builds the animatable property descriptors. Each descriptor
 * carries a native property name, this actor as owner and, for most, a delegate that forwards to
 * AnimationPropertyInterop. The name, clip and shadow are also held on the managed side, so their
 * getters return managed state rather than reading it back from the native actor.
 */
using System;

namespace Tizen.TV.HaloBinder
{
  public class Actor : Base
  {
    /// <summary>
    /// Cached copy of the last value given to Name; the getter returns this field, and it stays
    /// null until Name is set.
    /// </summary>
    private string name;
    /// <summary>
    /// Last ClipRect assigned through Clip; null means no clip has been set, or it has been
    /// removed.
    /// </summary>
    private ClipRect clipArea = null;
    /// <summary>
    /// Created lazily by the Shadow getter and dropped in Dispose.
    /// </summary>
    private Shadow shadow = null;

    public Actor()
    {
      // The native actor is created and wrapped before the animatable property descriptors are
      // built.
      baseHandle = new ActorHandle(ActorInterop.native_actor_new());
      CreateAnimationProperty();
    }

    /// <summary>
    /// Descriptors are assigned only in CreateAnimationProperty; the private setters keep callers
    /// from replacing them.
    /// </summary>
    public AnimatableProperty<float> AnimatablePropertyPositionX { get; private set; }
    public AnimatableProperty<float> AnimatablePropertyPositionY { get; private set; }
    public AnimatableProperty<float> AnimatablePropertyPositionZ { get; private set; }
    public AnimatableProperty<float> AnimatablePropertyScaleX { get; private set; }
    public AnimatableProperty<float> AnimatablePropertyScaleY { get; private set; }
    public AnimatableProperty<float> AnimatablePropertyScaleZ { get; private set; }
    public AnimationPropertyColor AnimatablePropertyBackgroundColor { get; private set; }
    public AnimatableProperty<uint> AnimatablePropertyOpacity { get; private set; }
    public AnimatableProperty<float> AnimatablePropertyWidth { get; private set; }
    public AnimatableProperty<float> AnimatablePropertyHeight { get; private set; }
    public AnimatableProperty<float> AnimatablePropertyDepth { get; private set; }
    public AnimationPropertyPoint AnimatablePropertyPosition { get; private set; }
    public AnimationPropertyPoint AnimatablePropertyPivot { get; private set; }
    public AnimationPropertyPoint AnimatablePropertySize { get; private set; }

    /// <summary>
    /// Forwards a single-float animation to the native layer. It passes the animation's handle, not
    /// this actor's handle, and hands arg2 and arg3 through unchanged, so a null Animation throws
    /// before any native call.
    /// </summary>
    internal void FloatAnimationProperty(Animation arg1, int arg2, float arg3)
    {
      AnimationPropertyInterop.native_float_animation_property(arg1.baseHandle, arg2, arg3);
    }

    /// <summary>
    /// Same as FloatAnimationProperty, but for an unsigned integer value; the opacity descriptor
    /// uses it.
    /// </summary>
    internal void UintAnimationProperty(Animation arg1, int arg2, uint arg3)
    {
      AnimationPropertyInterop.native_uint_animation_property(arg1.baseHandle, arg2, arg3);
    }

    /// <summary>
    /// Two-value variant used by the size descriptor; arg3 and arg4 are passed as the pair.
    /// </summary>
    internal void SizeAnimationProperty(Animation arg1, int arg2, float arg3, float arg4)
    {
      AnimationPropertyInterop.native_size_animation_property(arg1.baseHandle, arg2, arg3, arg4);
    }
    /// <summary>
    /// Two-value variant shared by the position and pivot-point descriptors.
    /// </summary>
    internal void PointAnimationProperty(Animation arg1, int arg2, float arg3, float arg4)
    {
      AnimationPropertyInterop.native_point_animation_property(arg1.baseHandle, arg2, arg3, arg4);
    }

    /// <summary>
    /// Each descriptor's Name is the string key the native layer identifies the property by. Scalar
    /// descriptors get a delegate of matching type: float ones use FloatAnimationProperty and
    /// opacity uses UintAnimationProperty. Point descriptors get a two-value delegate instead.
    /// Being protected, a derived class can call it again, which replaces every descriptor with a
    /// new instance.
    /// </summary>
    protected void CreateAnimationProperty()
    {
      AnimatablePropertyPositionX = new AnimatableProperty<float>()
      {
        Name = "x",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      AnimatablePropertyPositionY = new AnimatableProperty<float>()
      {
        Name = "y",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      AnimatablePropertyPositionZ = new AnimatableProperty<float>()
      {
        Name = "z-position",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      AnimatablePropertyScaleX = new AnimatableProperty<float>()
      {
        Name = "scale-x",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      AnimatablePropertyScaleY = new AnimatableProperty<float>()
      {
        Name = "scale-y",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      AnimatablePropertyScaleZ = new AnimatableProperty<float>()
      {
        Name = "scale-z",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      // Unlike the other descriptors, no native delegate is assigned in this initializer.
      AnimatablePropertyBackgroundColor = new AnimationPropertyColor()
      {
        Name = "background-color",
        Owner = this,
      };
      // The animatable opacity is typed uint, while the Opacity property below is a byte.
      AnimatablePropertyOpacity = new AnimatableProperty<uint>()
      {
        Name = "opacity",
        Owner = this,
        NativeAnimationPropertyDelegate = UintAnimationProperty
      };
      AnimatablePropertyWidth = new AnimatableProperty<float>()
      {
        Name = "width",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      AnimatablePropertyHeight = new AnimatableProperty<float>()
      {
        Name = "height",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      AnimatablePropertyDepth = new AnimatableProperty<float>()
      {
        Name = "depth",
        Owner = this,
        NativeAnimationPropertyDelegate = FloatAnimationProperty
      };
      AnimatablePropertySize = new AnimationPropertyPoint()
      {
        Name = "size",
        Owner = this,
        NativeAnimationPropertyVec2Delegate = SizeAnimationProperty
      };
      AnimatablePropertyPosition = new AnimationPropertyPoint()
      {
        Name = "position",
        Owner = this,
        NativeAnimationPropertyVec2Delegate = PointAnimationProperty
      };
      AnimatablePropertyPivot = new AnimationPropertyPoint()
      {
        Name = "pivot-point",
        Owner = this,
        NativeAnimationPropertyVec2Delegate = PointAnimationProperty
      };
    }

    /// <summary>
    /// Clears the managed shadow reference before base disposal. This happens on both the queued
    /// and the direct path, because Base calls this override either way. A second call returns
    /// early.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposed)
        return;
      shadow = null;
      base.Dispose(disposing);
    }

    public string Name
    {
      get
      {
        // Thread check comes before the disposed check, so calling from another thread throws that
        // error even on a disposed actor.
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return name;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        // The managed copy is updated before the native call, so a failing native call still
        // leaves the new name cached.
        name = value;
        ActorInterop.native_actor_set_name(baseHandle, value);
      }
    }

    public uint Id
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_get_id(baseHandle);
      }
    }

    public Vector2<float> Size
    {
      get
      {
        // Vector2 is filled field by field through out arguments, so both fields are assigned
        // before the return.
        Vector2<float> result;
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_get_size(baseHandle, out result.X, out result.Y);
        return result;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_size(baseHandle, value.X, value.Y);
      }
    }

    public float Width
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_get_width(baseHandle);
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_width(baseHandle, value);
      }
    }

    public float Height
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_get_height(baseHandle);
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_height(baseHandle, value);
      }
    }

    /// <summary>
    /// Anchor point is stored natively as an X/Y pair plus a separate Z, so get and set each take
    /// two native calls.
    /// </summary>
    public Vector3<float> AnchorPoint
    {
      get
      {
        Vector3<float> result;
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_get_anchor_point(baseHandle, out result.X, out result.Y);
        result.Z = ActorInterop.native_actor_get_anchor_point_z(baseHandle);
        return result;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_anchor_point(baseHandle, value.X, value.Y);
        ActorInterop.native_actor_set_anchor_point_z(baseHandle, value.Z);
      }
    }

    public ClipRect Clip
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return clipArea;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        // Object.Equals is true for two nulls or the same instance, and then nothing is sent. So
        // if the ClipRect already assigned is edited and assigned again, the new ClipInfo is not
        // pushed.
        if (Object.Equals(value, clipArea))
          return;
        clipArea = value;
        // Assigning null removes the native clip. Otherwise, the four ClipInfo components X, Y, Z
        // and W are passed in that order.
        if (value == null)
          ActorInterop.native_actor_remove_clip(baseHandle);
        else
          ActorInterop.native_actor_set_clip(baseHandle, clipArea.ClipInfo.X, clipArea.ClipInfo.Y, clipArea.ClipInfo.Z, clipArea.ClipInfo.W);
      }
    }

    public Vector4<byte> Color
    {
      get
      {
        Vector4<byte> result;
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        // Four byte components are read into X, Y, Z and W through out arguments; the setter sends
        // them in the same order.
        ActorInterop.native_actor_get_background_color(baseHandle, out result.X, out result.Y, out result.Z, out result.W);
        return result;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_background_color(baseHandle, value.X, value.Y, value.Z, value.W);
      }
    }

    public bool Border
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_get_border(baseHandle);
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_border(baseHandle, value);
      }
    }

    public Vector4<byte> BorderColor
    {
      get
      {
        Vector4<byte> result;
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_get_border_color(baseHandle, out result.X, out result.Y, out result.Z, out result.W);
        return result;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_border_color(baseHandle, value.X, value.Y, value.Z, value.W);
      }
    }

    public float BorderWidth
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_get_border_width(baseHandle);
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_border_width(baseHandle, value);
      }
    }

    /// <summary>
    /// A byte, so the range is 0 to 255 with no further checks here.
    /// </summary>
    public byte Opacity
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_get_opacity(baseHandle);
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_opacity(baseHandle, value);
      }
    }

    /// <summary>
    /// Like AnchorPoint, position is split into an X/Y native call and a separate Z call.
    /// </summary>
    public Vector3<float> Position
    {
      get
      {
        Vector3<float> result;
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_get_position(baseHandle, out result.X, out result.Y);
        result.Z = ActorInterop.native_actor_get_z(baseHandle);
        return result;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_position(baseHandle, value.X, value.Y);
        ActorInterop.native_actor_set_z(baseHandle, value.Z);
      }
    }

    /// <summary>
    /// Scale uses double components, unlike Position, which uses float.
    /// </summary>
    public Vector3<double> Scale
    {
      get
      {
        Vector3<double> result;
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_get_scale(baseHandle, out result.X, out result.Y);
        result.Z = ActorInterop.native_actor_get_scale_z(baseHandle);
        return result;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_scale(baseHandle, value.X, value.Y);
        ActorInterop.native_actor_set_scale_z(baseHandle, value.Z);
      }
    }

    /// <summary>
    /// Each axis is read and written with its own native call. The setter applies X, then Y, then
    /// Z, so the three axes are not set in one step.
    /// </summary>
    public Vector3<double> Rotation
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        Vector3<double> result;
        result.X = ActorInterop.native_actor_get_rotation(baseHandle, CActorRotateAxis.X);
        result.Y = ActorInterop.native_actor_get_rotation(baseHandle, CActorRotateAxis.Y);
        result.Z = ActorInterop.native_actor_get_rotation(baseHandle, CActorRotateAxis.Z);
        return result;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_rotation(baseHandle, CActorRotateAxis.X, value.X);
        ActorInterop.native_actor_set_rotation(baseHandle, CActorRotateAxis.Y, value.Y);
        ActorInterop.native_actor_set_rotation(baseHandle, CActorRotateAxis.Z, value.Z);
      }
    }

    public bool Reactive
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_is_reactive(baseHandle);
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_reactive(baseHandle, value);
      }
    }

    /// <summary>
    /// Obsolete in favour of Visible, which calls native_actor_set_visible directly.
    /// </summary>
    [Obsolete("Show is deprecated, please use Visibility Property instead.")]
    public void Show()
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      ActorInterop.native_actor_show(baseHandle);
    }

    [Obsolete("Hide is deprecated, please use Visibility Property instead.")]
    public void Hide()
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      ActorInterop.native_actor_hide(baseHandle);
    }

    public virtual bool Visible
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_get_visible(baseHandle);
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        ActorInterop.native_actor_set_visible(baseHandle, value);
      }
    }

    public uint ChildCount
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_get_child_count(baseHandle);
      }
    }

    public bool Focused
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        return ActorInterop.native_actor_has_key_focus(baseHandle);
      }
    }

    /// <summary>
    /// The child's handle is taken with as, so a handle that is not an ActorHandle arrives as null.
    /// Only this actor, not the child, is checked for disposal.
    /// </summary>
    public void AddChild(Actor child)
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      ActorHandle child_handle = child.baseHandle as ActorHandle;
      ActorInterop.native_actor_add_child(baseHandle, child_handle);
    }

    public void RemoveChild(Actor child)
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      ActorHandle child_handle = child.baseHandle as ActorHandle;
      ActorInterop.native_actor_remove_child(baseHandle, child_handle);
    }

    public virtual void Raise()
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      ActorInterop.native_actor_raise(baseHandle);
    }

    public virtual void Lower()
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      ActorInterop.native_actor_lower(baseHandle);
    }

    /// <summary>
    /// Passes an ActorHandle wrapping IntPtr.Zero as the sibling, with no concrete actor. The final
    /// placement depends on how the native call treats a zero sibling. Bottom does the same with
    /// insert_child_below.
    /// </summary>
    public void Top()
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      BaseHandle sibling_handle = new ActorHandle(System.IntPtr.Zero);
      ActorInterop.native_actor_insert_child_above(baseHandle, sibling_handle);
      sibling_handle = null;
    }

    public void Bottom()
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      BaseHandle sibling_handle = new ActorHandle(System.IntPtr.Zero);
      ActorInterop.native_actor_insert_child_below(baseHandle, sibling_handle);
      sibling_handle = null;
    }

    /// <summary>
    /// Reorders this actor relative to the given sibling through the sibling's ActorHandle;
    /// SetBelow is the mirror call.
    /// </summary>
    public void SetAbove(Actor sibling)
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      ActorHandle sibling_handle = sibling.baseHandle as ActorHandle;
      ActorInterop.native_actor_insert_child_above(baseHandle, sibling_handle);
    }

    public void SetBelow(Actor sibling)
    {
      MainThread.Instance.ThrowIfNotCurrent();
      ThrowIfDisposed();
      ActorHandle sibling_handle = sibling.baseHandle as ActorHandle;
      ActorInterop.native_actor_insert_child_below(baseHandle, sibling_handle);
    }

    public bool ClipAllocation
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        // The native layer uses an int here; any positive value reads as true, so 1 gives true and
        // 0 or -1 give false.
        int value = ActorInterop.native_actor_get_clip_to_allocation(baseHandle);
        return (value > 0) ? true : false;
      }
      set
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        // Writes 1 for true and 0 for false.
        int value_to_native = (value ? 1 : 0);
        ActorInterop.native_actor_set_clip_to_allocation(baseHandle, value_to_native);
      }
    }

    public Shadow Shadow
    {
      get
      {
        MainThread.Instance.ThrowIfNotCurrent();
        ThrowIfDisposed();
        // Created on first access and then reused, so every read returns the same Shadow until the
        // actor is disposed. After disposal, ThrowIfDisposed stops a new one from being made.
        if (shadow == null)
          shadow = new Shadow(this);
        return shadow;
      }
    }
  }
}
