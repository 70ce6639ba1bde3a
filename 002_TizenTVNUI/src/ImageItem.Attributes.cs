/*
 * Holds the settings tree for an image tile and restyles its three text views from the current
 * interaction state. Each nested attribute class pairs a copy constructor with a Clone override
 * that calls it. The top-level Attributes copy constructor clones every non-null part, so an
 * edited copy gets its own nested attribute objects for the parts defined here. The default
 * Attributes constructor fills every part with a fresh empty settings object, while the copy
 * constructor leaves a part null when the source part was null. The three Update…StyleByState
 * methods read a stored style name and the focus, selection and enabled flags, fetch the matching
 * look through FontStyle.GetAttribute, and write only its non-null properties onto the matching
 * text view.
 */
using System;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public partial class ImageItem : Control
    {
        /**
        * @brief Attributes for the ImageItem.
        *
        */
        public class ViewAttributes : Tizen.TV.NUI.ViewAttributes
        {
            /// <summary>
            /// Nullable so that no height given (null) stays distinct from a height of zero, and a
            /// copy carries that difference across.
            /// </summary>
            internal float? height = null;

            public ViewAttributes() : base()
            {
            }

            /// <summary>
            /// Copy constructor used by Clone; with a null source only the base copy runs and
            /// height stays null.
            /// </summary>
            public ViewAttributes(ViewAttributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                // A nullable float is a value type, so plain assignment gives the copy its own
                // height.
                this.height = attrs.height;
            }

            /// <summary>
            /// Returns an ImageItem.ViewAttributes typed as the base class, so callers that need
            /// the nested type cast the result.
            /// </summary>
            public override Tizen.TV.NUI.ViewAttributes Clone()
            {
                return new ViewAttributes(this);
            }
        }

        /**
        * @brief Attributes for the ImageItem.
        *
        */
        public class ImageAttributes : ViewAttributes
        {
            /// <summary>
            /// Path of the image to show; stays null until set.
            /// </summary>
            public String URL = null;

            public ImageAttributes() : base()
            {
            }

            public ImageAttributes(ImageAttributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                this.URL = attrs.URL;
            }

            /// <summary>
            /// Overrides Clone so a cloned ImageAttributes keeps its URL; the inherited
            /// ViewAttributes.Clone here builds a plain ViewAttributes, which has no URL field.
            /// </summary>
            public override Tizen.TV.NUI.ViewAttributes Clone()
            {
                return new ImageAttributes(this);
            }
        }

        /**
        * @brief Attributes for the ImageItem.
        *
        */
        public class BGImageAttributes : ViewAttributes
        {
            /// <summary>
            /// Two fixed slots of image paths, created with the object and both null until set.
            /// </summary>
            public string[] URLArray = new string[2];

            /// <summary>
            /// Two border values kept alongside URLArray in two slots; internal, so only code in
            /// this assembly sets them.
            /// </summary>
            internal Vector4[] borderArray = new Vector4[2];

            public BGImageAttributes() : base()
            {
            }

            public BGImageAttributes(BGImageAttributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                // Only the first two entries are copied, into this object's own two-slot arrays,
                // so replacing a slot in the source array later does not change the copy.
                if (attrs.URLArray != null)
                {
                    this.URLArray[0] = attrs.URLArray[0];
                    this.URLArray[1] = attrs.URLArray[1];
                }

                if (attrs.borderArray != null)
                {
                    this.borderArray[0] = attrs.borderArray[0];
                    this.borderArray[1] = attrs.borderArray[1];
                }
            }

            public override Tizen.TV.NUI.ViewAttributes Clone()
            {
                return new BGImageAttributes(this);
            }
        }

        /// <summary>
        /// Up to four information icons, each with its own image settings; it has no base class and
        /// supplies its own virtual Clone.
        /// </summary>
        public class InformationIconAttributes
        {
            /// <summary>
            /// Fixed at four slots; the index is the only thing telling the icons apart.
            /// </summary>
            public ImageAttributes[] IconAttributesArray = new ImageAttributes[informationIconArrayMaxCount];

            /// <summary>
            /// Fills all four slots so a newly built object never holds a null icon entry.
            /// </summary>
            public InformationIconAttributes()
            {
                for (int i = 0; i < informationIconArrayMaxCount; i++)
                {
                    IconAttributesArray[i] = new ImageAttributes();
                }
            }

            /// <summary>
            /// Does not chain to the default constructor, so the four slots start null and only
            /// those the loop reaches get filled; a null source leaves all four null.
            /// </summary>
            public InformationIconAttributes(InformationIconAttributes attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                if (attrs.IconAttributesArray != null)
                {
                    // Caps the copy at four because this array has four slots: a source of six
                    // entries copies only the first four, while a source of two fills slots 0 and
                    // 1 and leaves 2 and 3 null.
                    int max = attrs.IconAttributesArray.Length;
                    if (max > informationIconArrayMaxCount)
                    {
                        max = informationIconArrayMaxCount;
                    }

                    for (int i = 0; i < max; i++)
                    {
                        // A slot the loop reaches is never left null: an empty ImageAttributes
                        // goes there first and is replaced by a clone when the source entry
                        // exists.
                        if (IconAttributesArray[i] == null)
                        {
                            IconAttributesArray[i] = new ImageAttributes();
                        }

                        if (attrs.IconAttributesArray[i] != null)
                        {
                            // ImageAttributes.Clone builds a new ImageAttributes, so the cast
                            // succeeds and the copy holds its own icon settings.
                            IconAttributesArray[i] = attrs.IconAttributesArray[i].Clone() as ImageAttributes;
                        }
                    }
                }
            }

            /// <summary>
            /// Virtual so a derived class can return a copy of its own type.
            /// </summary>
            public virtual InformationIconAttributes Clone()
            {
                return new InformationIconAttributes(this);
            }
        }

        /**
        * @brief Attributes for the ProgressBar type of ViewAttribute.
        *
        */
        public class ProgressBarViewAttributes : ViewAttributes
        {
            /// <summary>
            /// Settings handed on for the progress bar; the default constructor always fills it,
            /// and the copy constructor fills it only for a non-null source.
            /// </summary>
            public ProgressBar.Attributes ProgressBarAttrs = null;

            public ProgressBarViewAttributes() : base()
            {
                ProgressBarAttrs = new ProgressBar.Attributes();
            }

            /// <summary>
            /// With a non-null source the result always holds progress bar settings: an empty set
            /// when the source has none, otherwise a clone of the source's.
            /// </summary>
            public ProgressBarViewAttributes(ProgressBarViewAttributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                if (ProgressBarAttrs == null)
                {
                    ProgressBarAttrs = new ProgressBar.Attributes();
                }

                // Cloning rather than assigning keeps later edits to the copy's progress bar
                // settings out of the source.
                if (attrs.ProgressBarAttrs != null)
                {
                    ProgressBarAttrs = attrs.ProgressBarAttrs.Clone() as ProgressBar.Attributes;
                }
            }

            public override Tizen.TV.NUI.ViewAttributes Clone()
            {
                return new ProgressBarViewAttributes(this);
            }
        }

        /**
        * @brief Attributes for the Loading type of ViewAttribute.
        *
        */
        public class LoadingViewAttributes : ViewAttributes
        {
            /// <summary>
            /// Both sets start filled by their initializers; the copy constructor replaces each
            /// only when the source's is non-null, so a null source part leaves a fresh empty set
            /// rather than null.
            /// </summary>
            public Loading.Attributes LoadingAttrs = new Loading.Attributes();
            public ProgressCircle.Attributes ProgressCircleAttrs = new ProgressCircle.Attributes();

            public LoadingViewAttributes() : base()
            {
            }

            /// <summary>
            /// A null source leaves both indicator settings at their empty defaults and height
            /// null.
            /// </summary>
            public LoadingViewAttributes(LoadingViewAttributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                if (attrs.LoadingAttrs != null)
                {
                    LoadingAttrs = attrs.LoadingAttrs.Clone() as Loading.Attributes;
                }

                if (attrs.ProgressCircleAttrs != null)
                {
                    ProgressCircleAttrs = attrs.ProgressCircleAttrs.Clone() as ProgressCircle.Attributes;
                }
            }

            public override Tizen.TV.NUI.ViewAttributes Clone()
            {
                return new LoadingViewAttributes(this);
            }
        }


        /**
        * @brief Attributes for the ImageItem.
        *
        */
        public class TextAttributes : Tizen.TV.NUI.TextAttributes
        {
            /// <summary>
            /// Two sizes and two positions, used as slots 0 and 1; both arrays are created empty
            /// with each object.
            /// </summary>
            internal Size[] size = new Size[2];

            internal Position[] position = new Position[2];

            /// <summary>
            /// Nullable like ViewAttributes.height, so an unset height remains null after copying.
            /// </summary>
            internal float? height = null;

            public TextAttributes() : base()
            {
            }

            public TextAttributes(TextAttributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                this.height = attrs.height;

                // New Size and Position objects are built from the source's set slots with depth
                // and Z set to 0, so the copy shares none of these objects with the source.
                if (attrs.size != null)
                {
                    this.size[0] = attrs.size[0] == null ? null : new Size(attrs.size[0].Width, attrs.size[0].Height, 0);
                    this.size[1] = attrs.size[1] == null ? null : new Size(attrs.size[1].Width, attrs.size[1].Height, 0);
                }

                if (attrs.position != null)
                {
                    this.position[0] = attrs.position[0] == null ? null : new Position(attrs.position[0].X, attrs.position[0].Y, 0f);
                    this.position[1] = attrs.position[1] == null ? null : new Position(attrs.position[1].X, attrs.position[1].Y, 0f);
                }
            }

            /// <summary>
            /// Builds an ImageItem.TextAttributes through the copy constructor and returns it as
            /// the base type; callers cast it back to reach size, position and height.
            /// </summary>
            public override Tizen.TV.NUI.ViewAttributes Clone()
            {
                return new TextAttributes(this);
            }
        }

        /// <summary>
        /// Paired duration and scale or opacity settings, all nullable and null by default, so a
        /// copy carries over exactly which ones were set; it has no base class and its own virtual
        /// Clone.
        /// </summary>
        public class AnimationAttributes
        {
            public uint? FocusInDuration = null;

            public float? FocusInScale = null;

            public uint? FocusOutDuration = null;

            public float? FocusOutScale = null;

            public uint? SelectedInDuration = null;

            public float? SelectedInScale = null;

            public uint? SelectedOutDuration = null;

            public float? SelectedOutScale = null;

            public uint? DimInDuration = null;

            public float? DimInOpacity = null;

            public uint? DimOutDuration = null;

            public float? DimOutOpacity = null;

            public AnimationAttributes()
            {
            }

            /// <summary>
            /// Copies all twelve values by assignment, which is enough because each is a nullable
            /// value type; a null source leaves all twelve null.
            /// </summary>
            public AnimationAttributes(AnimationAttributes attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                this.FocusInDuration = attrs.FocusInDuration;
                this.FocusInScale = attrs.FocusInScale;
                this.FocusOutDuration = attrs.FocusOutDuration;
                this.FocusOutScale = attrs.FocusOutScale;
                this.SelectedInDuration = attrs.SelectedInDuration;
                this.SelectedInScale = attrs.SelectedInScale;
                this.SelectedOutDuration = attrs.SelectedOutDuration;
                this.SelectedOutScale = attrs.SelectedOutScale;
                this.DimInDuration = attrs.DimInDuration;
                this.DimInOpacity = attrs.DimInOpacity;
                this.DimOutDuration = attrs.DimOutDuration;
                this.DimOutOpacity = attrs.DimOutOpacity;
            }

            public virtual AnimationAttributes Clone()
            {
                return new AnimationAttributes(this);
            }
        }

        /**
        * @brief Attributes for the ImageItem.
        *
        */
        public class Attributes : Control.Attributes
        {
            /**
            * @brief Attribute for BG image.
            *
            */
            public BGImageAttributes BGImageAttrs = null;

            /**
            * @brief Attribute for Main image.
            *
            */
            public ImageAttributes MainImageAttrs = null;
            /// <summary>
            /// Like the other part settings, these start null and are filled by the default
            /// constructor.
            /// </summary>
            public ImageAttributes InlineBGImageAttrs = null;
            public ImageAttributes SubImageAttrs = null;

            /**
            * @brief Attribute for Main text.
            *
            */
            public TextAttributes MainTextAttrs = null;

            /**
            * @brief Attribute for SubText1.
            *
            */
            public TextAttributes SubText1Attrs = null;

            /**
            * @brief Attribute for SubText2.
            *
            */
            public TextAttributes SubText2Attrs = null;
            /// <summary>
            /// Holds four fixed icon slots; copying goes through InformationIconAttributes.Clone,
            /// which caps at four.
            /// </summary>
            public InformationIconAttributes InformationIconAttrs = null;
            public ImageAttributes SubIconAttrs = null;

            /**
            * @brief Attribute for ProgressBar type of ViewAttribute.
            *
            */
            public ProgressBarViewAttributes ProgressBarViewAttrs = null;

            /**
            * @brief Attribute for Loading type of ViewAttribute.
            *
            */
            public LoadingViewAttributes LoadingViewAttrs = null;
            public AnimationAttributes AnimationAttrs = null;

            /// <summary>
            /// Internal layout and style values that only code in this assembly sets; all start
            /// null.
            /// </summary>
            internal Vector4 rootMargin = null;
            /// <summary>
            /// Null means no layout variant is chosen yet, which is distinct from TypeState.None.
            /// </summary>
            internal TypeState? typeState = null;
            /// <summary>
            /// Style names passed to FontStyle.GetAttribute by the Update methods; a null name
            /// makes the matching method return without touching its text.
            /// </summary>
            internal string mainTextStyle = null;
            internal string subText1Style = null;
            internal string subText2Style = null;
            /// <summary>
            /// Two gaps and an icon Y offset kept for one layout variant; null when not set.
            /// </summary>
            internal float? gap1ForMultiline03 = null;
            internal float? gap2ForMultiline03 = null;
            internal float? subIconYForMultiline03 = null;

            /// <summary>
            /// Field initializers run first and set every part to null, so each check passes and a
            /// new Attributes always holds one fresh empty settings object per part, while the
            /// internal layout and style values stay null.
            /// </summary>
            public Attributes()
            {
                if (this.BGImageAttrs == null)
                {
                    this.BGImageAttrs = new BGImageAttributes();
                }

                if (this.MainImageAttrs == null)
                {
                    this.MainImageAttrs = new ImageAttributes();
                }

                if (this.InlineBGImageAttrs == null)
                {
                    this.InlineBGImageAttrs = new ImageAttributes();
                }

                if (this.SubImageAttrs == null)
                {
                    this.SubImageAttrs = new ImageAttributes();
                }

                if (this.MainTextAttrs == null)
                {
                    this.MainTextAttrs = new TextAttributes();
                }

                if (this.SubText1Attrs == null)
                {
                    this.SubText1Attrs = new TextAttributes();
                }

                if (this.SubText2Attrs == null)
                {
                    this.SubText2Attrs = new TextAttributes();
                }

                if (this.InformationIconAttrs == null)
                {
                    this.InformationIconAttrs = new InformationIconAttributes();
                }

                if (this.SubIconAttrs == null)
                {
                    this.SubIconAttrs = new ImageAttributes();
                }

                if (this.AnimationAttrs == null)
                {
                    this.AnimationAttrs = new AnimationAttributes();
                }

                if (this.ProgressBarViewAttrs == null)
                {
                    this.ProgressBarViewAttrs = new ProgressBarViewAttributes();
                    // ProgressBarViewAttributes() already creates ProgressBarAttrs; this check
                    // keeps the nested progress bar settings present either way.
                    if (this.ProgressBarViewAttrs.ProgressBarAttrs == null)
                    {
                        this.ProgressBarViewAttrs.ProgressBarAttrs = new ProgressBar.Attributes();
                    }
                }

                if (this.LoadingViewAttrs == null)
                {
                    this.LoadingViewAttrs = new LoadingViewAttributes();
                }
            }

            /// <summary>
            /// Does not run the default constructor, so a part stays null when the source part is
            /// null, and a null source leaves every part null.
            /// </summary>
            public Attributes(Attributes attrs) : base(attrs)
            {
                if (attrs == null)
                {
                    return;
                }

                Tizen.Log.Info("TV.NUI", "clone attributes");

                // Each part is cloned rather than assigned, so later edits to the copy's parts do
                // not reach the source's.
                if (attrs.BGImageAttrs != null)
                {
                    this.BGImageAttrs = attrs.BGImageAttrs.Clone() as BGImageAttributes;
                }

                if (attrs.MainImageAttrs != null)
                {
                    this.MainImageAttrs = attrs.MainImageAttrs.Clone() as ImageAttributes;
                }

                if (attrs.InlineBGImageAttrs != null)
                {
                    this.InlineBGImageAttrs = attrs.InlineBGImageAttrs.Clone() as ImageAttributes;
                }

                if (attrs.SubImageAttrs != null)
                {
                    this.SubImageAttrs = attrs.SubImageAttrs.Clone() as ImageAttributes;
                }

                if (attrs.MainTextAttrs != null)
                {
                    this.MainTextAttrs = attrs.MainTextAttrs.Clone() as TextAttributes;
                }

                if (attrs.SubText1Attrs != null)
                {
                    this.SubText1Attrs = attrs.SubText1Attrs.Clone() as TextAttributes;
                }

                if (attrs.SubText2Attrs != null)
                {
                    this.SubText2Attrs = attrs.SubText2Attrs.Clone() as TextAttributes;
                }

                if (attrs.InformationIconAttrs != null)
                {
                    InformationIconAttrs = attrs.InformationIconAttrs.Clone();
                }

                if (attrs.SubIconAttrs != null)
                {
                    this.SubIconAttrs = attrs.SubIconAttrs.Clone() as ImageAttributes;
                }

                if (attrs.AnimationAttrs != null)
                {
                    AnimationAttrs = attrs.AnimationAttrs.Clone();
                }

                if (attrs.ProgressBarViewAttrs != null)
                {
                    ProgressBarViewAttrs = attrs.ProgressBarViewAttrs.Clone() as ProgressBarViewAttributes;
                }

                if (attrs.LoadingViewAttrs != null)
                {
                    LoadingViewAttrs = attrs.LoadingViewAttrs.Clone() as LoadingViewAttributes;
                }

                // rootMargin, when set, is rebuilt from its four components so the copy gets its own
                // Vector4 object.
                if (attrs.rootMargin != null)
                {
                    rootMargin = new Vector4(attrs.rootMargin[0u], attrs.rootMargin[1u], attrs.rootMargin[2u], attrs.rootMargin[3u]);
                }
                // The remaining internal values are nullable value types and strings, so plain
                // assignment copies them.
                typeState = attrs.typeState;
                mainTextStyle = attrs.mainTextStyle;
                subText1Style = attrs.subText1Style;
                subText2Style = attrs.subText2Style;
                gap1ForMultiline03 = attrs.gap1ForMultiline03;
                gap2ForMultiline03 = attrs.gap2ForMultiline03;
                subIconYForMultiline03 = attrs.subIconYForMultiline03;
            }

            /// <summary>
            /// Goes through the copy constructor, so the result is a full ImageItem.Attributes
            /// typed as Control.Attributes.
            /// </summary>
            public override Tizen.TV.NUI.Control.Attributes Clone()
            {
                Tizen.Log.Info("TV.NUI", "Clone Attributes;");
                return new Attributes(this);
            }
        }

        /// <summary>
        /// Layout variants numbered from 1; None is 0, so default(TypeState) is None.
        /// </summary>
        internal enum TypeState
        {
            None = 0,
            WhiteSingleline01 = 1,
            WhiteSingleline02 = 2,
            WhiteMultiline01 = 3,
            WhiteMultiline02 = 4,
            WhiteMultiline03 = 5,
            WhiteMultiline04 = 6,
            WhiteMultiline05 = 7,
        }

        internal enum InfoIconDefine
        {
            First,
            Second,
            Third,
            Fourth,
            MAX,
        }

        /// <summary>
        /// Normal is 0, so an unset value of this type reads as Normal.
        /// </summary>
        internal enum FocusedState
        {
            Normal = 0,
            Focused = 1,
        }

        /// <summary>
        /// Three states with Normal at 0, so an unset value reads as Normal.
        /// </summary>
        internal enum DimImageState
        {
            Normal = 0,
            NormalDim = 1,
            Focused = 2,
        }

        /// <summary>
        /// Hide is 0, so an unset value reads as Hide.
        /// </summary>
        internal enum EnableSubImageState
        {
            Hide = 0,
            Show = 1,
        }

        /// <summary>
        /// Public choice between two indicator kinds; Loading is 0 and is therefore the default.
        /// </summary>
        public enum LoadingTypes
        {
            Loading = 0,
            ProgressCircle = 1,
        }

        /// <summary>
        /// Restyles mainText for the current state; it does nothing if the settings, the view or
        /// the style name is null, so setting mainTextStyle is what enables it.
        /// </summary>
        private void UpdateMainTextStyleByState()
        {
            if (imageItemAttrs.MainTextAttrs == null || mainText == null || imageItemAttrs.mainTextStyle == null)
            {
                return;
            }

            Tizen.TV.NUI.TextAttributes textAttrs = new Tizen.TV.NUI.TextAttributes();

            string Style = imageItemAttrs.mainTextStyle;

            Tizen.Log.Info("TV.NUI", "update mainText style = " + Style + ", isFocused = " + isFocused
                + ", isSelected = " + isSelected + ", isEnabled = " + isEnabled);
            // The order of checks sets priority: focus beats selection, so a focused, selected
            // item gets Focused while enabled and DisableFocused while disabled. An unfocused,
            // selected item gets Selected whether enabled or not, and anything else gets Normal.
            if (isFocused && isEnabled)
            {
                textAttrs = FontStyle.GetAttribute(Style, "Focused", false, false);
            }
            else if (isFocused && !isEnabled)
            {
                textAttrs = FontStyle.GetAttribute(Style, "DisableFocused", false, false);
            }
            else if (isSelected)
            {
                textAttrs = FontStyle.GetAttribute(Style, "Selected", false, false);
            }
            else
            {
                textAttrs = FontStyle.GetAttribute(Style, "Normal", false, false);
            }

            // Each property is written only when the fetched style supplies it, so anything the
            // style leaves null keeps the value the text view already had.
            if (textAttrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + textAttrs.FontFamily);
                mainText.FontFamily = textAttrs.FontFamily;
            }

            if (textAttrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + textAttrs.PointSize);
                // PointSize is nullable in the style, so it is cast to float only after the null
                // check.
                mainText.PointSize = (float)textAttrs.PointSize;
            }

            // A new Color is built from the four channels instead of handing the style's Color
            // object to the view.
            if (textAttrs.TextColor != null)
            {
                float r = textAttrs.TextColor.R;
                float g = textAttrs.TextColor.G;
                float b = textAttrs.TextColor.B;
                float a = textAttrs.TextColor.A;
                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                mainText.TextColor = new Color(r, g, b, a);
            }

            if (textAttrs.ShadowColor != null)
            {
                float r = textAttrs.ShadowColor.R;
                float g = textAttrs.ShadowColor.G;
                float b = textAttrs.ShadowColor.B;
                float a = textAttrs.ShadowColor.A;
                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                mainText.ShadowColor = new Color(r, g, b, a);
            }

            // Only X and Y are read, since the shadow offset is a two-component Vector2.
            if (textAttrs.ShadowOffset != null)
            {
                float x = textAttrs.ShadowOffset.X;
                float y = textAttrs.ShadowOffset.Y;
                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                mainText.ShadowOffset = new Vector2(x, y);
            }
        }

        /// <summary>
        /// Same steps as UpdateMainTextStyleByState, driven by subText1Style and applied to
        /// subText1.
        /// </summary>
        private void UpdateSubText1StyleByState()
        {
            if (imageItemAttrs.SubText1Attrs == null || subText1 == null || imageItemAttrs.subText1Style == null)
            {
                return;
            }

            Tizen.TV.NUI.TextAttributes textAttrs = new Tizen.TV.NUI.TextAttributes();

            string Style = imageItemAttrs.subText1Style;

            Tizen.Log.Info("TV.NUI", "update subText1 style = " + Style + ", isFocused = " + isFocused
                + ", isSelected = " + isSelected + ", isEnabled = " + isEnabled);
            // Same priority as for the main text: focused and enabled, then focused and disabled,
            // then selected, then Normal.
            if (isFocused && isEnabled)
            {
                textAttrs = FontStyle.GetAttribute(Style, "Focused", false, false);
            }
            else if (isFocused && !isEnabled)
            {
                textAttrs = FontStyle.GetAttribute(Style, "DisableFocused", false, false);
            }
            else if (isSelected)
            {
                textAttrs = FontStyle.GetAttribute(Style, "Selected", false, false);
            }
            else
            {
                textAttrs = FontStyle.GetAttribute(Style, "Normal", false, false);
            }

            // As with the main text, only non-null style properties are written.
            if (textAttrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + textAttrs.FontFamily);
                subText1.FontFamily = textAttrs.FontFamily;
            }

            if (textAttrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + textAttrs.PointSize);
                subText1.PointSize = (float)textAttrs.PointSize;
            }

            if (textAttrs.TextColor != null)
            {
                float r = textAttrs.TextColor.R;
                float g = textAttrs.TextColor.G;
                float b = textAttrs.TextColor.B;
                float a = textAttrs.TextColor.A;
                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                subText1.TextColor = new Color(r, g, b, a);
            }

            if (textAttrs.ShadowColor != null)
            {
                float r = textAttrs.ShadowColor.R;
                float g = textAttrs.ShadowColor.G;
                float b = textAttrs.ShadowColor.B;
                float a = textAttrs.ShadowColor.A;
                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                subText1.ShadowColor = new Color(r, g, b, a);
            }

            if (textAttrs.ShadowOffset != null)
            {
                float x = textAttrs.ShadowOffset.X;
                float y = textAttrs.ShadowOffset.Y;
                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                subText1.ShadowOffset = new Vector2(x, y);
            }
        }

        /// <summary>
        /// Same steps as UpdateMainTextStyleByState, driven by subText2Style and applied to
        /// subText2.
        /// </summary>
        private void UpdateSubText2StyleByState()
        {
            if (imageItemAttrs.SubText2Attrs == null || subText2 == null || imageItemAttrs.subText2Style == null)
            {
                return;
            }

            Tizen.TV.NUI.TextAttributes textAttrs = new Tizen.TV.NUI.TextAttributes();

            string Style = imageItemAttrs.subText2Style;

            Tizen.Log.Info("TV.NUI", "update subText2 style = " + Style + ", isFocused = " + isFocused
                + ", isSelected = " + isSelected + ", isEnabled = " + isEnabled);
            // Same priority order, so the three texts always pick the same state name for the same
            // flags.
            if (isFocused && isEnabled)
            {
                textAttrs = FontStyle.GetAttribute(Style, "Focused", false, false);
            }
            else if (isFocused && !isEnabled)
            {
                textAttrs = FontStyle.GetAttribute(Style, "DisableFocused", false, false);
            }
            else if (isSelected)
            {
                textAttrs = FontStyle.GetAttribute(Style, "Selected", false, false);
            }
            else
            {
                textAttrs = FontStyle.GetAttribute(Style, "Normal", false, false);
            }

            if (textAttrs.FontFamily != null)
            {
                Tizen.Log.Info("TV.NUI", "FontFamily = " + textAttrs.FontFamily);
                subText2.FontFamily = textAttrs.FontFamily;
            }

            if (textAttrs.PointSize != null)
            {
                Tizen.Log.Info("TV.NUI", "PointSize = " + textAttrs.PointSize);
                subText2.PointSize = (float)textAttrs.PointSize;
            }

            if (textAttrs.TextColor != null)
            {
                float r = textAttrs.TextColor.R;
                float g = textAttrs.TextColor.G;
                float b = textAttrs.TextColor.B;
                float a = textAttrs.TextColor.A;
                Tizen.Log.Info("TV.NUI", "TextColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                subText2.TextColor = new Color(r, g, b, a);
            }

            if (textAttrs.ShadowColor != null)
            {
                float r = textAttrs.ShadowColor.R;
                float g = textAttrs.ShadowColor.G;
                float b = textAttrs.ShadowColor.B;
                float a = textAttrs.ShadowColor.A;
                Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a);
                subText2.ShadowColor = new Color(r, g, b, a);
            }

            // Nothing else is recalculated here, so subText2 changes only when this method runs
            // again after a flag changes.
            if (textAttrs.ShadowOffset != null)
            {
                float x = textAttrs.ShadowOffset.X;
                float y = textAttrs.ShadowOffset.Y;
                Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                subText2.ShadowOffset = new Vector2(x, y);
            }
        }
    }
}
