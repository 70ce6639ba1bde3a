/*
 * Holds the settings for a list-row control and knows how to copy them. A top-level Attributes
 * object groups background, list-line, icon, text, check-icon, information-icon, progress-bar,
 * switch, slider and animation settings, together with internal layout gaps, text style names and
 * a layout variant. Each settings class has a copy constructor and a Clone method.
 * Attributes.Clone drives the copy by replacing every non-null sub-object with a copy made through
 * that sub-object's own Clone. Nullable numbers and strings are assigned directly, with null
 * meaning a setting was never given; a small helper pushes a stored value into the progress bar
 * once both exist, and three enums name the extra control, the focus state and the layout
 * variants.
 */
using System.Collections.Generic;
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// The TextItem Component.
    /// </summary>
    /// <since_tizen> 5 </since_tizen>
    /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
    public partial class TextItem : Control
    {
        /// <summary>
        /// Applies the stored progress value to the progress bar view; nothing is scaled, clamped
        /// or recalculated here, so the stored number reaches the bar unchanged.
        /// </summary>
        private void UpdateProgressBarCurrentValue()
        {
            // Both a stored value and a created bar are needed; if either is missing the call
            // returns having changed nothing, so it can be made before the bar exists and made
            // again later, when the still-stored value is then applied.
            if (!progressBarCurrentValue.HasValue || progressBar == null)
            {
                // An early return leaves any value already on the bar untouched, rather than
                // resetting it.
                return;
            }
            // Logs at info level under the "TV.NUI" tag before the assignment, with the value
            // appended to the message by string concatenation, so every applied value can be
            // followed in the log.
            Tizen.Log.Info("TV.NUI", "Update ProgressBar current value = " + progressBarCurrentValue.Value);
            // The nullable is unwrapped with Value only after the HasValue check above, so this
            // line is never reached with a missing value.
            progressBar.CurrentValue = progressBarCurrentValue.Value;
        }

        /// <summary>
        /// Bg image attributes for TextItem.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
        public class BGImageAttributes : ViewAttributes
        {
            /// <summary>
            /// BG image url array.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public string[] URLArray = new string[2];
            /// <summary>
            /// Holds two entries, one for each URLArray slot; the copy constructor copies both
            /// arrays slot by slot, index 0 with index 0 and index 1 with index 1.
            /// </summary>
            internal Vector4[] border = new Vector4[2];

            /// <summary>
            /// Constructor for BGImageAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public BGImageAttributes()
            {
            }

            /// <summary>
            /// Copy Constructor for BGImageAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public BGImageAttributes(BGImageAttributes attrs) : base(attrs)
            {
                // The base copy has already run by this point, so a null source only skips the
                // fields of this class; URLArray then keeps its own two null entries, and border
                // keeps its two fresh slots.
                if (attrs == null)
                {
                    return;
                }
                // Entries are written into this instance's own arrays rather than taking over the
                // source arrays, so storing a new entry into the source's arrays later does not
                // change the copy.
                if (attrs.URLArray != null)
                {
                    // Only indexes 0 and 1 are read, matching the two slots created by the field
                    // initialisers.
                    URLArray[0] = attrs.URLArray[0];
                    URLArray[1] = attrs.URLArray[1];
                }
                // border is internal, so only code in this assembly can fill it; it is copied the
                // same way as URLArray.
                if (attrs.border != null)
                {
                    border[0] = attrs.border[0];
                    border[1] = attrs.border[1];
                }
            }

            /// <summary>
            /// To support clone BGImageAttributes method with copy BGImageAttributes content.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public override ViewAttributes Clone()
            {
                // Returns the base ViewAttributes type so that it can override the base Clone; the
                // Attributes copy constructor casts the result back with as.
                return new BGImageAttributes(this);
            }
        }

        /// <summary>
        /// Information Icon attributes for TextItem.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
        public class InformationIconAttributes
        {
            ///<summary>
            /// List of Information Icon image attributes array. In the TV.NUI, The array is set to sequential information
            /// starting from the Last Information. If sets as below, the arrangement of the information icon is from 
            /// right top to left bottom.<br />
            /// - index 0 : the attribute of last item image.<br />
            /// - index 1 : the attribute of second last item image.<br />
            /// - index 2 : the attribute of third last item image.<br />
            /// - index 3 : the attribute of fourth last item image.<br />
            ///</summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public ImageAttributes[] IconAttributesArray = new ImageAttributes[informationIconMaxCount];

            /// <summary>
            /// Constructor for InformationIconAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public InformationIconAttributes()
            {
                // Every one of the four slots gets its own new ImageAttributes, so a freshly built
                // instance never holds a null icon entry.
                for (int i = 0; i < informationIconMaxCount; i++)
                {
                    // Each slot is a separate object, so changing one icon's settings does not
                    // affect the others.
                    IconAttributesArray[i] = new ImageAttributes();
                }
            }

            /// <summary>
            /// Copy Constructor for InformationIconAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public InformationIconAttributes(InformationIconAttributes attrs)
            {
                // This constructor does not chain to the parameterless one, so the four slots
                // start null here; with a null source they stay null, unlike a freshly built
                // default instance.
                if (attrs == null)
                {
                    return;
                }
                // A null source array is skipped too, leaving all four slots null.
                if (attrs.IconAttributesArray != null)
                {
                    // The copy is capped at four slots, the size of this instance's array; for
                    // example, a source array of length 6 copies only indexes 0 to 3, and one of
                    // length 2 copies indexes 0 and 1, leaving 2 and 3 null.
                    int len = attrs.IconAttributesArray.Length;
                    if (len > informationIconMaxCount)
                    {
                        len = informationIconMaxCount;
                    }
                    // A zero-length source array copies nothing and leaves every slot null.
                    if (len > 0)
                    {
                        for (int i = 0; i < len; i++)
                        {
                            // Always true here because the array is new and each index is written
                            // only once, so every copied slot first gets a default
                            // ImageAttributes; a null entry in the source therefore becomes a
                            // default entry in the copy, not a null.
                            if (IconAttributesArray[i] == null)
                            {
                                IconAttributesArray[i] = new ImageAttributes();
                            }
                            // A non-null source entry replaces that default with its own clone;
                            // because the result is cast with as, a clone that is not an
                            // ImageAttributes would leave the slot null.
                            if (attrs.IconAttributesArray[i] != null)
                            {
                                IconAttributesArray[i] = attrs.IconAttributesArray[i].Clone() as ImageAttributes;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// To support clone InformationIconAttributes method with copy InformationIconAttributes content.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public virtual InformationIconAttributes Clone()
            {
                // Builds the new instance through the copy constructor, so the same four-slot cap
                // and default-filling rules apply to every clone.
                return new InformationIconAttributes(this);
            }
        }

        /// <summary>
        /// ProgressBarView attributes for TextItem.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
        public class ProgressBarViewAttributes : ViewAttributes
        {
            /// <summary>
            /// null means no style name was given; being internal, it is set only from within this
            /// assembly, and the copy constructor carries it over.
            /// </summary>
            internal string style = null;

            /// <summary>
            /// Constructor for ProgressBarViewAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public ProgressBarViewAttributes()
            {
            }

            /// <summary>
            /// Copy Constructor for ProgressBarViewAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public ProgressBarViewAttributes(ProgressBarViewAttributes attrs) : base(attrs)
            {
                // The base copy has already run; a null source leaves style null.
                if (attrs == null)
                {
                    return;
                }
                // Strings are immutable, so sharing the reference gives the copy the same text as
                // copying it would.
                style = attrs.style;
            }

            /// <summary>
            /// To support clone ProgressBarViewAttributes method with copy ProgressBarViewAttributes content.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public override ViewAttributes Clone()
            {
                // Declared with the base return type so that it can override ViewAttributes.Clone;
                // the Attributes copy constructor casts it back to ProgressBarViewAttributes.
                return new ProgressBarViewAttributes(this);
            }
        }

        /// <summary>
        /// SwitchView attributes for TextItem.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
        public class SwitchViewAttributes : ViewAttributes
        {
            /// <summary>
            /// Style name for the switch view, null when none was given; internal, and carried over
            /// by the copy constructor below.
            /// </summary>
            internal string style = null;

            /// <summary>
            /// Constructor for SwitchViewAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public SwitchViewAttributes()
            {
            }

            /// <summary>
            /// Copy Constructor for SwitchViewAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public SwitchViewAttributes(SwitchViewAttributes attrs) : base(attrs)
            {
                // With a null source only the base part has been copied, and style stays null.
                if (attrs == null)
                {
                    return;
                }
                // The string reference is shared; because strings are immutable, the copy still
                // cannot be changed through the source.
                style = attrs.style;
            }

            /// <summary>
            /// To support clone SwitchViewAttributes method with copy SwitchViewAttributes content.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public override ViewAttributes Clone()
            {
                // Returns ViewAttributes so that it can override the base method, and the
                // Attributes copy constructor casts it back to SwitchViewAttributes.
                return new SwitchViewAttributes(this);
            }
        }

        /// <summary>
        /// SliderView attributes for TextItem.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
        public class SliderViewAttributes : ViewAttributes
        {
            /// <summary>
            /// Style name for the slider view, null when none was given; it follows the same copy
            /// rules as the other view style fields.
            /// </summary>
            internal string style = null;

            /// <summary>
            /// Constructor for SliderViewAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public SliderViewAttributes()
            {
            }

            /// <summary>
            /// Copy Constructor for SliderViewAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public SliderViewAttributes(SliderViewAttributes attrs) : base(attrs)
            {
                // The base copy runs before this check, so a null source leaves only style unset.
                if (attrs == null)
                {
                    return;
                }
                // Direct assignment is enough because strings are immutable.
                style = attrs.style;
            }

            /// <summary>
            /// To support clone SliderViewAttributes method with copy SliderViewAttributes content.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public override ViewAttributes Clone()
            {
                // Overrides the base Clone, so copying through a ViewAttributes reference still
                // produces a SliderViewAttributes.
                return new SliderViewAttributes(this);
            }
        }

        /// <summary>
        /// Animation attributes for TextItem.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
        public class AnimationAttributes
        {
            /// <summary>
            /// The focus-in scale animation duration.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public uint? FocusedInScaleDuration = null;

            /// <summary>
            /// The focus-in opacity animation duration.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public uint? FocusedInOpacityDuration = null;

            /// <summary>
            /// The focus-out scale animation duration.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public uint? FocusedOutScaleDuration = null;

            /// <summary>
            /// The focus-out opacity animation duration.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public uint? FocusedOutOpacityDuration = null;

            /// <summary>
            /// The focus-in scale value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? FocusInScale = null;

            /// <summary>
            /// The focus-out scale value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? FocusOutScale = null;

            /// <summary>
            /// The focus-in opacity value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? FocusInOpacity = null;

            /// <summary>
            /// The focus-out opacity value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? FocusOutOpacity = null;

            /// <summary>
            /// The Dim effect animation duration.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public uint? DimOpacityDuration = null;

            /// <summary>
            /// The Dim in opacity value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? DimInOpacity = null;

            /// <summary>
            /// The Dim out opacity value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? DimOutOpacity = null;

            /// <summary>
            /// The selected effect animation duration for first part.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public uint? SelectedDurationFirst = null;

            /// <summary>
            /// The selected effect animation duration for second part.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public uint? SelectedDurationSecond = null;

            /// <summary>
            /// The selected scale value to first.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? SelectedScaleFirst = null;

            /// <summary>
            /// The selected scale value to second.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? SelectedScaleSecond = null;

            /// <summary>
            /// The selected effect opacity in value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? SelectedInOpacity = null;

            /// <summary>
            /// The selected effect opacity out value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? SelectedOutOpacity = null;

            /// <summary>
            /// The selected effect position in value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? SelectedInOffsetX = null;

            /// <summary>
            /// The selected effect position out value.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public float? SelectedOutOffsetX = null;

            /// <summary>
            /// Constructor for AnimationAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public AnimationAttributes()
            {
            }

            /// <summary>
            /// Copy Constructor for AnimationAttributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public AnimationAttributes(AnimationAttributes attrs)
            {
                // With a null source every setting stays null, the same as a new default instance.
                if (attrs == null)
                {
                    return;
                }

                // Every field here is a nullable value type, so assignment copies the value
                // itself, and a setting left null on the source stays null on the copy.
                FocusedInScaleDuration = attrs.FocusedInScaleDuration;
                FocusedInOpacityDuration = attrs.FocusedInOpacityDuration;
                FocusedOutScaleDuration = attrs.FocusedOutScaleDuration;
                FocusedOutOpacityDuration = attrs.FocusedOutOpacityDuration;
                // Scale and opacity targets for focus in and focus out are copied without any
                // range check; for example, a FocusInScale of 1.1 stays 1.1 on the copy.
                FocusInScale = attrs.FocusInScale;
                FocusOutScale = attrs.FocusOutScale;
                FocusInOpacity = attrs.FocusInOpacity;
                FocusOutOpacity = attrs.FocusOutOpacity;
                // The dim effect has one duration, shared by both its in and out opacity values.
                DimOpacityDuration = attrs.DimOpacityDuration;
                DimInOpacity = attrs.DimInOpacity;
                DimOutOpacity = attrs.DimOutOpacity;
                // The selected effect is split into a first and a second part, each with its own
                // duration and scale, and the two are copied pairwise.
                SelectedDurationFirst = attrs.SelectedDurationFirst;
                SelectedDurationSecond = attrs.SelectedDurationSecond;
                SelectedScaleFirst = attrs.SelectedScaleFirst;
                SelectedScaleSecond = attrs.SelectedScaleSecond;
                // Opacity and horizontal offset targets for the selected effect are copied as
                // given, null included.
                SelectedInOpacity = attrs.SelectedInOpacity;
                SelectedOutOpacity = attrs.SelectedOutOpacity;
                SelectedInOffsetX = attrs.SelectedInOffsetX;
                SelectedOutOffsetX = attrs.SelectedOutOffsetX;
            }
            
            /// <summary>
            /// To support clone AnimationAttributes method with copy AnimationAttributes content.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public virtual AnimationAttributes Clone()
            {
                // Declared virtual so a derived class can return its own type; this version copies
                // every setting through the copy constructor above.
                return new AnimationAttributes(this);
            }
        }

        /// <summary>
        /// TextItem Attributes.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
        public new class Attributes : Control.Attributes
        {
            /// <summary>
            /// Background Image attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public BGImageAttributes BGImageAttrs = null;

            /// <summary>
            /// List Line Image attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public ImageAttributes ListLineImageAttrs = null;

            /// <summary>
            /// Main Icon attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public ImageAttributes MainIconAttrs = null;

            /// <summary>
            /// Main Text attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public TextAttributes MainTextAttrs = null;

            /// <summary>
            /// SubText1 attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public TextAttributes SubText1Attrs = null;

            /// <summary>
            /// SubText2 attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public TextAttributes SubText2Attrs = null;

            /// <summary>
            /// Icon text attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public TextAttributes IconTextAttrs = null;

            /// <summary>
            /// Check Icon attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public ImageAttributes CheckIconAttrs = null;

            /// <summary>
            /// Information Icon attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public InformationIconAttributes InformationIconAttrs = null;

            /// <summary>
            /// ProgressBarView attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public ProgressBarViewAttributes ProgressBarViewAttrs = null;

            /// <summary>
            /// SwitchView attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public SwitchViewAttributes SwitchViewAttrs = null;

            /// <summary>
            /// SliderView attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public SliderViewAttributes SliderViewAttrs = null;

            /// <summary>
            /// Animation attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public AnimationAttributes AnimationAttrs = null;

            /// <summary>
            /// A null typeState means no layout variant was chosen; because TypeState also has its
            /// own None member, null and None are two different states here.
            /// </summary>
            internal TypeState? typeState = null;
            /// <summary>
            /// The internal gap values below are all nullable, with null meaning not given; none of
            /// them is range-checked when set or copied.
            /// </summary>
            internal float? parentGap = null;
            internal float? siblingGap = null;
            internal float? siblingGap2 = null;
            internal float? informationGap = null;
            /// <summary>
            /// Style names for each text part, with null meaning no style name was given.
            /// </summary>
            internal string mainTextStyle = null;
            internal string subText1Style = null;
            internal string subText2Style = null;
            internal string iconTextStyle = null;
            /// <summary>
            /// Nullable like the gaps, so null means no ratio was given, as distinct from a ratio
            /// of zero.
            /// </summary>
            internal float? textAreaRatio = null;
            internal float? mainSubTextGap = null;
            internal float? iconTextGap = null;
            internal float? checkIconGap = null;

            /// <summary>
            /// Constructor for Attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public Attributes()
            {
                // Logs at info level each time a default instance is built.
                Tizen.Log.Info("TV.NUI", "Create attributes");
                // The parameterless constructor fills every sub-attribute with a new default
                // object, so a fresh Attributes has no null sub-object, while the internal layout
                // fields above stay null.
                BGImageAttrs = new TextItem.BGImageAttributes();
                ListLineImageAttrs = new ImageAttributes();
                MainIconAttrs = new ImageAttributes();
                MainTextAttrs = new TextAttributes();
                SubText1Attrs = new TextAttributes();
                SubText2Attrs = new TextAttributes();
                IconTextAttrs = new TextAttributes();
                CheckIconAttrs = new ImageAttributes();
                // InformationIconAttributes' own constructor fills all four of its icon slots.
                InformationIconAttrs = new TextItem.InformationIconAttributes();
                ProgressBarViewAttrs = new TextItem.ProgressBarViewAttributes();
                SwitchViewAttrs = new TextItem.SwitchViewAttributes();
                SliderViewAttrs = new TextItem.SliderViewAttributes();
                // Every animation setting starts out null.
                AnimationAttrs = new TextItem.AnimationAttributes();
            }

            /// <summary>
            /// Copy Constructor for Attributes.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public Attributes(Attributes attrs) : base(attrs)
            {
                // The base copy runs first; this constructor does not chain to the parameterless
                // one, so with a null source every field, sub-objects included, stays null, unlike
                // a fresh default instance.
                if (attrs == null)
                {
                    return;
                }

                // Each sub-attribute is copied through its own Clone and only when the source has
                // one; a null field on the source stays null in the copy rather than being filled
                // with a default.
                if (attrs.BGImageAttrs != null) {
                    // Clone is declared to return the base type, so the as cast restores the
                    // concrete type and would give null if the clone were of another type.
                    BGImageAttrs = attrs.BGImageAttrs.Clone() as BGImageAttributes;
                }
                if (attrs.ListLineImageAttrs != null) {
                    ListLineImageAttrs = attrs.ListLineImageAttrs.Clone() as ImageAttributes;
                }
                if (attrs.MainIconAttrs != null) {
                    MainIconAttrs = attrs.MainIconAttrs.Clone() as ImageAttributes;
                }
                if (attrs.MainTextAttrs != null) {
                    MainTextAttrs = attrs.MainTextAttrs.Clone() as TextAttributes;
                }
                if (attrs.SubText1Attrs != null) {
                    SubText1Attrs = attrs.SubText1Attrs.Clone() as TextAttributes;
                }
                if (attrs.SubText2Attrs != null) {
                    SubText2Attrs = attrs.SubText2Attrs.Clone() as TextAttributes;
                }
                if (attrs.IconTextAttrs != null) {
                    IconTextAttrs = attrs.IconTextAttrs.Clone() as TextAttributes;
                }
                if (attrs.CheckIconAttrs != null) {
                    CheckIconAttrs = attrs.CheckIconAttrs.Clone() as ImageAttributes;
                }
                if (attrs.InformationIconAttrs != null) {
                    // No cast is needed here, because InformationIconAttributes.Clone already
                    // returns its own type.
                    InformationIconAttrs = attrs.InformationIconAttrs.Clone();
                }
                if (attrs.ProgressBarViewAttrs != null) {
                    ProgressBarViewAttrs = attrs.ProgressBarViewAttrs.Clone() as ProgressBarViewAttributes;
                }
                if (attrs.SwitchViewAttrs != null) {
                    SwitchViewAttrs = attrs.SwitchViewAttrs.Clone() as SwitchViewAttributes;
                }
                if (attrs.SliderViewAttrs != null) {
                    SliderViewAttrs = attrs.SliderViewAttrs.Clone() as SliderViewAttributes;
                }
                if (attrs.AnimationAttrs != null) {
                    // AnimationAttributes.Clone also returns its own type, so its result is
                    // assigned without a cast.
                    AnimationAttrs = attrs.AnimationAttrs.Clone();
                }

                // The internal layout values are nullable value types, an enum, or strings, so
                // direct assignment copies them fully.
                typeState = attrs.typeState;
                parentGap = attrs.parentGap;
                siblingGap = attrs.siblingGap;
                siblingGap2 = attrs.siblingGap2;
                informationGap = attrs.informationGap;
                mainTextStyle = attrs.mainTextStyle;
                subText1Style = attrs.subText1Style;
                subText2Style = attrs.subText2Style;
                iconTextStyle = attrs.iconTextStyle;
                textAreaRatio = attrs.textAreaRatio;
                mainSubTextGap = attrs.mainSubTextGap;
                iconTextGap = attrs.iconTextGap;
                checkIconGap = attrs.checkIconGap;
            }

            /// <summary>
            /// To support clone Attributes method with copy Attributes content.
            /// </summary>
            /// <since_tizen> 5 </since_tizen>
            /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
            public override Control.Attributes Clone()
            {
                // Logs every clone at info level; the result is typed as Control.Attributes to
                // match the override, so callers cast it to TextItem.Attributes to reach the row's
                // own fields.
                Tizen.Log.Info("TV.NUI", "Clone Attributes");
                // Goes through the copy constructor, so the clone follows its rules: every
                // sub-object is cloned and any null field stays null.
                return new Attributes(this);
            }
        }

        /// <summary>
        /// TextItem component type.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        /// <feature_tizen> http://tizen.org/feature/screen.size.all </feature_tizen>
        public enum ComponentTypes {
            /// <summary>
            /// None means no extra control; ProgressBar, Switch and Slider take 1, 2 and 3 in
            /// declaration order.
            /// </summary>
            None = 0,
            ProgressBar,
            Switch,
            Slider
        };

        /// <summary>
        /// Normal is 0, so it is the enum's default value.
        /// </summary>
        internal enum FocusedState {
            Normal = 0,
            Focused
        };

        internal enum TypeState {
            /// <summary>
            /// None is 0 and so the default value of TypeState, which is separate from a null
            /// typeState in Attributes.
            /// </summary>
            None = 0,

            WhiteSingleline01, // 1
            WhiteSingleline02, // 2
            WhiteSingleline03, // 3
            WhiteSingleline04, // 4
            WhiteSingleline05, // 5
            WhiteSingleline06, // 6
            WhiteSingleline07, // 7
            WhiteMultiline01, // 8
            WhiteMultiline02, // 9

            /// <summary>
            /// Without an explicit value, WhiteMultiline03 follows on from the member before it and
            /// takes 10.
            /// </summary>
            WhiteMultiline03,
        };
    }
}
