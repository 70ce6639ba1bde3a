/*
 * Provides a focusable dropdown-style button that adds two child images to the base Button: an
 * arrow icon and a line. The arrow icon's image changes with the button state, and both images are
 * positioned from the attributes. OnUpdate applies attributes through SetAttribute, which then
 * calls UpdateState. UpdateState records the state, which the focus handlers later read to choose
 * the next state, and picks the icon from DropdownIcons. The selected and dim motions each use a
 * pair of lazily built, reused animations. Each motion stops its opposite before playing, and
 * Dispose releases all four animations.
 */
using Tizen.TV.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI;

using System.Diagnostics;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// A pusher button that indicate to focus where use have to choice option li
    /// </summary>
    public class DropdownButton : Button
    {
		/// <summary>
		/// Each animation is created on first use, then reused on later calls; Dispose stops,
		/// clears and nulls it.
		/// </summary>
		private Animation selectedInAni = null;
		private Animation selectedOutAni = null;
		private Animation dimInAni = null;
		private Animation dimOutAni = null;
        
        /// <summary>
        /// Created in Initialize, so every member that touches dropdownIcon or dropdownLine needs
        /// the constructor to have finished.
        /// </summary>
        private ImageView dropdownIcon = null;
        private ImageView dropdownLine = null;
        public new class Attributes : Button.Attributes
        {
            public Attributes() : base() { }

            /// <summary>
            /// Builds a copy of attrs whose nested icon and line attributes are cloned, so changing
            /// the copy's DropDownIconAttrs or DropDownLineAttrs leaves the source unchanged.
            /// </summary>
            public Attributes(DropdownButton.Attributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }
				if (attrs.DropDownIconAttrs != null)
                {
                    DropDownIconAttrs = attrs.DropDownIconAttrs.Clone() as ImageAttributes;
                }
                if (attrs.DropDownLineAttrs != null)
                {
                    DropDownLineAttrs = attrs.DropDownLineAttrs.Clone() as ImageAttributes;
                }
                if (attrs.DropdownIcons != null)
                {
                    // Array.Clone makes a new array holding the same strings, so replacing an
                    // entry in one array does not affect the other.
                    DropdownIcons = attrs.DropdownIcons.Clone() as string[];
                }
            }

            /// <summary>
            /// Returns a DropdownButton.Attributes built by the copy constructor.
            /// </summary>
            public override Control.Attributes Clone()
            {
                DropdownButton.Attributes attrs = new DropdownButton.Attributes(this);
                return attrs;
            }

            /**
             * 按键状态图
             * strs[0]  = norImageUrl=
             * strs[1]  = focusImageUrl=
             * strs[2]  = disabledImageUrl=
             * strs[3]  = disabledFocusImageUrl=
             * strs[4]  = selectedImageUrl=
             */
            public ImageAttributes DropDownIconAttrs = new ImageAttributes();
            public ImageAttributes DropDownLineAttrs = new ImageAttributes();
            /// <summary>
            /// Per-state arrow images. UpdateState reads index 1 for Focused, index 4 for Selected
            /// and index 0 for every other state; indices 2 and 3 are not read here.
            /// </summary>
            internal string[] DropdownIcons = new string[5];
        }
        /// <summary>
        /// Refers to the same array as the current attributes' DropdownIcons. It is set on each
        /// UpdateState call.
        /// </summary>
        private string[] dropdownIcons;
        /// <summary>
        /// The last state passed to UpdateState. OnFocusGained and OnFocusLost read it to choose
        /// the next state.
        /// </summary>
        private Button.States currentState = States.Normal;

        public DropdownButton(DropdownButton.Attributes attrs = null) : base(attrs)
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton constructor with attribute parameter ------]");
            // Runs after the base constructor, so the icon and line children exist only from this
            // point.
            Initialize();
        }

        public DropdownButton(string style) : base(style)
        {
            Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton constructor with style parameter ------]");
            Initialize();
        }
        
        public override void Dispose()
		{
			// Each animation is stopped, cleared, disposed and then nulled, all before
			// base.Dispose.
			if (selectedInAni != null)
			{
				selectedInAni.Stop();
			}
			if (selectedInAni != null)
			{
				selectedInAni.Clear();
			}
			if (selectedInAni != null)
			{
				selectedInAni.Dispose();
			}
			selectedInAni = null;

			if (selectedOutAni != null)
			{
				selectedOutAni.Stop();
			}
			if (selectedOutAni != null)
			{
				selectedOutAni.Clear();
			}
			if (selectedOutAni != null)
			{
				selectedOutAni.Dispose();
			}
			selectedOutAni = null;

			if (dimInAni != null)
			{
				dimInAni.Stop();
			}
			if (dimInAni != null)
			{
				dimInAni.Clear();
			}
			if (dimInAni != null)
			{
				dimInAni.Dispose();
			}
			dimInAni = null;

			if (dimOutAni != null)
			{
				dimOutAni.Stop();
			}
			if (dimOutAni != null)
			{
				dimOutAni.Clear();
			}
			if (dimOutAni != null)
			{
				dimOutAni.Dispose();
			}
			dimOutAni = null;
			base.Dispose();
		}

		protected override void OnUpdate(Control.Attributes attrs)
		{
			Tizen.Log.Debug("TV.NUI","[------ enter into dropdownButton OnUpdate ------]" + this.GetHashCode() + " Name:" + this.Name);
			// On the first update the attributes are stored and applied. After that they are
			// reapplied only when a different DropdownButton.Attributes instance arrives; the !=
			// check compares references.
			if (this.attrs == null)
			{
				Tizen.Log.Debug("TV.NUI","[------ enter into dropdownButton OnUpdate this.attrs == null ------]");
		   		this.attrs = attrs;
				SetAttribute(attrs as DropdownButton.Attributes);
			}
			else
			{
				Tizen.Log.Debug("TV.NUI","[------ enter into dropdownButton OnUpdate this.attrs != null ------]");
				DropdownButton.Attributes oldAttrs = this.attrs as DropdownButton.Attributes;
				DropdownButton.Attributes newAttrs = attrs as DropdownButton.Attributes;
				if (newAttrs != null && oldAttrs != newAttrs)
				{
					this.attrs = newAttrs;
					SetAttribute(newAttrs);
				}
			}
			Tizen.Log.Debug("TV.NUI","..." + this.GetHashCode() + " Name:" + this.Name);
		}
        
		protected override void PlaySelectedInMotion()
		{
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton playSelectInMotion ------]");
            // Both selected animations drive Scale, so a running shrink is stopped before the grow
            // starts.
            if (selectedOutAni != null && selectedOutAni.State == Animation.States.Playing)
            {
            	Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton selectedOutAni ------]");
                selectedOutAni.Stop();
            }
            if (selectedInAni == null)
            {
            	Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton playSelectInMotion selectedInAni ------]");
                // An 850 ms animation back to scale 1, eased by the given Bezier control points.
                // It is built once and replayed afterwards.
                selectedInAni = new Animation(850);
                selectedInAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.19f, 1.0f), new Vector2(0.22f, 1.0f));
                selectedInAni.AnimateTo(this, "Scale", new Size(1, 1, 1));
            }
            selectedInAni.Play();
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton playSelectInMotion selectedInAni Play end ------]");
		}

		protected override void PlaySelectedOutMotion()
		{
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton playSelectOutMotion ------]");
			if (selectedInAni != null && selectedInAni.State == Animation.States.Playing)
			{
				Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton playSelectOutMotion ------]");
				selectedInAni.Stop();
			}
			if (selectedOutAni == null)
			{
				Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton playSelectOutMotion selectedOutAni ------]");
				// An 1100 ms animation to scale 1.08. The first control point's y of 2.0 lets the
				// easing go past its end value before it settles.
				selectedOutAni = new Animation(1100);
				selectedOutAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.21f, 2.0f), new Vector2(0.14f, 1.00f));
				selectedOutAni.AnimateTo(this, "Scale", new Size(1.08f, 1.08f, 1.08f));
			}
			selectedOutAni.Play();
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton playSelectOutMotion selectedOutAni Play ------]");
		}

        protected override void PlayDimInMotion()
        {
			Tizen.Log.Debug("TV.NUI", " [------enter into button PlayDimInMotion ------]");
            // The base dim motion runs first; this method adds only the arrow icon's fade.
            base.PlayDimInMotion();
            //Alpha动画进行状态，那么停止动画
            if (dimOutAni != null && dimOutAni.State == Animation.States.Playing)
            {
                dimOutAni.Stop();
            }
            //Alpha动画为空，那么重新创建
            if (dimInAni == null)
            {
                dimInAni = new Animation();
                dimInAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.3f, 0f), new Vector2(0.15f, 1f));
                // Fades only dropdownIcon, to 40% opacity. The duration is reassigned to 333 ms on
                // every call.
                dimInAni.AnimateTo(dropdownIcon, "Opacity", 0.4f);
            }
            dimInAni.Duration = 333;
            dimInAni.Play();
        }

        protected override void PlayDimOutMotion()
        {
			Tizen.Log.Debug("TV.NUI", " [------enter into button PlayDimOutMotion ------]");
            base.PlayDimOutMotion();
            if (dimInAni != null && dimInAni.State == Animation.States.Playing)
            {
                dimInAni.Stop();
            }
            if (dimOutAni == null)
            {
                dimOutAni = new Animation();
                dimOutAni.DefaultAlphaFunction = new AlphaFunction(new Vector2(0.3f, 0f), new Vector2(0.15f, 1f));
                // Brings the arrow icon back to full opacity over 333 ms, the reverse of
                // PlayDimInMotion.
                dimOutAni.AnimateTo(dropdownIcon, "Opacity", 1f);
            }
            dimOutAni.Duration = 333;
            dimOutAni.Play();
        }
        
        protected override void UpdateState(States targetState)
        {
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton UpdateState ------]");
            // The base state update runs first, then the state is recorded, and then the icon is
            // chosen. Example: targetState Selected sets the icon to DropdownIcons[4].
            base.UpdateState(targetState);
            var attrs = this.attrs as DropdownButton.Attributes;
            currentState = targetState;
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton UpdateState ------]" + currentState);
            // When the attributes or their DropdownIcons are null, the icon keeps its current
            // image.
            if (attrs != null && attrs.DropdownIcons != null)
            {
				Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton dropdownIcons ------]");
                dropdownIcons = attrs.DropdownIcons;
                if (currentState == States.Focused)
                {
                    dropdownIcon.ResourceUrl = dropdownIcons[1];
					Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton Focused ------]" + dropdownIcon.ResourceUrl);
                }
                else if (currentState == States.Selected)
                {
                    dropdownIcon.ResourceUrl = dropdownIcons[4];
					Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton UpdateState ------]" + dropdownIcon.ResourceUrl);
                }
                else
                {
					Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton UpdateState ------]" + dropdownIcon.ResourceUrl);
                    dropdownIcon.ResourceUrl = dropdownIcons[0];
                }
            }
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton Focused ------]");
            // Raises the icon and line among the button's children after the base update.
            dropdownIcon.RaiseToTop();
            dropdownLine.RaiseToTop();
        }

        protected override void OnEnterKey(States currentState)
        {
            // The incoming state is ignored: Enter always moves the button to Selected.
            currentState = States.Selected;
            UpdateState(currentState);
        }

        
        public override void OnFocusLost()
        {
			Tizen.Log.Debug("TV.NUI", " [------enter into button OnFocusLost ------]" + this.Name);
            // Only the focused states fall back; Normal, Disabled and Selected stay as they are.
            if (currentState == States.Focused)
            {
                UpdateState(States.Normal);
            }
            else if (currentState == States.Disabled_focused)
            {
                UpdateState(States.Disabled);
            }
            HideTooltips();
        }

        public override void OnFocusGained()
        {
			Tizen.Log.Debug("TV.NUI", " [------enter into button ViewFocusGained ------]" + this.Name);
            if (currentState == States.Normal)
            {
                UpdateState(States.Focused);
            }
            else if (currentState == States.Disabled)
            {
                UpdateState(States.Disabled_focused);
            }
            else if (currentState == States.Selected)
            {
                UpdateState(States.Focused);
				Tizen.Log.Debug("TV.NUI", " [------enter into button ViewFocusGained ------]" + currentState);
            }
            ShowTooltips();
        }
        
        
        private void Initialize()
        {
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton Initiate ------]");
			dropdownIcon = new ImageView();
            dropdownIcon.Name = "Icon";
            // Top-left parent origin and anchor make the attribute Position an offset from the
            // button's top-left corner.
            dropdownIcon.ParentOrigin = ParentOrigin.TopLeft;
            dropdownIcon.AnchorPoint = AnchorPoint.TopLeft;
            Add(dropdownIcon);

            dropdownLine = new ImageView();
            dropdownLine.Name = "Line";
            dropdownLine.ParentOrigin = ParentOrigin.TopLeft;
            dropdownLine.AnchorPoint = AnchorPoint.TopLeft;
            Add(dropdownLine);
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton Initiate ------] ---end");
        }

		
		private void SetAttribute( DropdownButton.Attributes attrs)
        {
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton SetAttributes ------]");
            // The base attributes come from this.attrs, not from the parameter, and the icon and
            // line values come from the parameter.
            SetAttributes(this.attrs as Button.Attributes);//添加基础controls属性
			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton DropDownButtonAttr ------]");
            //添加Icon属性
            if (attrs.DropDownIconAttrs != null)
            {
                // Only non-null Position, Size and ResourceURL values are copied, so an unset
                // value leaves the previous one in place.
                if (attrs.DropDownIconAttrs.Position != null)
                {
                    dropdownIcon.Position = attrs.DropDownIconAttrs.Position;
                }

                if (attrs.DropDownIconAttrs.Size != null)
                {
                    dropdownIcon.Size = attrs.DropDownIconAttrs.Size;
                }

                if (attrs.DropDownIconAttrs.ResourceURL != null)
                {
                    dropdownIcon.ResourceUrl = attrs.DropDownIconAttrs.ResourceURL;
                }
            }

			Tizen.Log.Debug("TV.NUI", " [------enter into DropdownButton DropDownIconAttr ------]");
            //添加Line属性
            if (attrs.DropDownLineAttrs != null)
            {
                if (attrs.DropDownLineAttrs.Position != null)
                {
                    dropdownLine.Position = attrs.DropDownLineAttrs.Position;
                }

                if (attrs.DropDownLineAttrs.Size != null)
                {
                    dropdownLine.Size = attrs.DropDownLineAttrs.Size;
                }

                if (attrs.DropDownLineAttrs.ResourceURL != null)
                {
                    dropdownLine.ResourceUrl = attrs.DropDownLineAttrs.ResourceURL;
                }
            }
			States state = CurrentState;
            // Reapplies the current state after the images are configured. When DropdownIcons is
            // non-null, its entry for that state replaces the icon's ResourceURL set above.
            UpdateState(state);
        }
    }
}
