/*
 * Lays out and fills an image tile's two caption labels and its row of information icons from the
 * item's attribute set (imageItemAttrs), based on the style state returned by StyleTypeState().
 * ApplySubText1 and ApplySubText2 follow the same pipeline: skip listed states, initialize the
 * label, then apply size, position, background, alignment and text, and finally either a per-state
 * style or the plain text colour, font and shadow values. ApplyInformationIcon walks the icon
 * views by index and takes each one's size, position and image from the entry at the same index in
 * the attribute and URL arrays. Every setting is optional, and a missing value leaves the current
 * property unchanged.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Tizen.TV.NUI
{
    public partial class ImageItem : Control
    {
        /// <summary>
        /// Configures the first caption label (subText1) from imageItemAttrs.SubText1Attrs, with
        /// runtime text in subText1Content taking priority over the configured text. It does
        /// nothing when the attributes or the label are null, and UpdateSubText1ForStyle runs only
        /// after all the other settings have been applied.
        /// </summary>
        private void ApplySubText1()
        {
            // The style state is read once and decides whether this caption is shown at all.
            ImageItem.TypeState state = StyleTypeState();
            Tizen.Log.Info("TV.NUI", "state = " + state);
            // Single-line white styles have no first caption, so the method returns before
            // InitializeSubText1 is called and nothing is applied to subText1.
            if (state == ImageItem.TypeState.WhiteSingleline01  || state == ImageItem.TypeState.WhiteSingleline02 ) {
                return;
            }
            // Initialization must come before the null check below, because that check tests the
            // subText1 field this call is expected to set up.
            InitializeSubText1();
            if (imageItemAttrs.SubText1Attrs != null && subText1 != null) {
                Tizen.Log.Info("TV.NUI", "Apply SubText1");

                // A single fixed Size takes precedence over the per-state size array. For example,
                // a Size of 300 x 60 produces a label size of (300, 60, 0), and in that case the
                // array is never consulted.
                if(imageItemAttrs.SubText1Attrs.Size != null) {
                    float width = (imageItemAttrs.SubText1Attrs.Size).Width;
                    float height = (imageItemAttrs.SubText1Attrs.Size).Height;
                    Tizen.Log.Info("TV.NUI", "Size, width= "+ width +", height = "+ height +"");
                    subText1.Size = new Tizen.NUI.Size(width, height, 0);
                } else if (imageItemAttrs.SubText1Attrs.size != null) {
                    // The array is indexed by SubImageState() cast to int, so if that returns a
                    // value converting to 1, size[1] is used. A null entry for that state leaves
                    // the size unchanged, and the array must be long enough for every state value.
                    if (imageItemAttrs.SubText1Attrs.size[(int)SubImageState()] != null) {
                        float width = imageItemAttrs.SubText1Attrs.size[(int)SubImageState()].Width;
                        float height = imageItemAttrs.SubText1Attrs.size[(int)SubImageState()].Height;
                        Tizen.Log.Info("TV.NUI", "size, width= "+ width +", height = "+ height +"");
                        subText1.Size = new Tizen.NUI.Size(width, height, 0);
                    }
                }

                // Position uses the same rule as size: a fixed Position wins, otherwise the
                // per-state position entry is used. The z coordinate is always 0.
                if(imageItemAttrs.SubText1Attrs.Position != null) {
                    float x = (imageItemAttrs.SubText1Attrs.Position).X;
                    float y = (imageItemAttrs.SubText1Attrs.Position).Y;
                    Tizen.Log.Info("TV.NUI", "Position, x = "+ x +", y = "+ y +"");
                    subText1.Position = new Tizen.NUI.Position(x, y, 0);
                } else if (imageItemAttrs.SubText1Attrs.position != null) {
                    if (imageItemAttrs.SubText1Attrs.position[(int)SubImageState()] != null) {
                        float x = imageItemAttrs.SubText1Attrs.position[(int)SubImageState()].X;
                        float y = imageItemAttrs.SubText1Attrs.position[(int)SubImageState()].Y;
                        Tizen.Log.Info("TV.NUI", "position, x= "+ x +", y = "+ y +"");
                        subText1.Position = new Tizen.NUI.Position(x, y, 0);
                    }
                }

                // The colour is rebuilt from its four float components, so the label receives its
                // own Color instance rather than the one held in the attributes.
                if(imageItemAttrs.SubText1Attrs.BackgroundColor != null) {
                   float r = (imageItemAttrs.SubText1Attrs.BackgroundColor).R;
                   float g = (imageItemAttrs.SubText1Attrs.BackgroundColor).G;
                   float b = (imageItemAttrs.SubText1Attrs.BackgroundColor).B;
                   float a = (imageItemAttrs.SubText1Attrs.BackgroundColor).A;
                   Tizen.Log.Info("TV.NUI", "BackgroundColor, r = "+ r +", g = "+ g +", b = "+ b +", a = "+ a +"");
                   subText1.BackgroundColor = new Tizen.NUI.Color(r, g, b, a);
                }

                // Alignment is changed only when the attribute is set, and otherwise the label
                // keeps whatever alignment it already has.
                if (imageItemAttrs.SubText1Attrs.HorizontalAlignment != null) {
                    Tizen.Log.Info("TV.NUI", "HorizontalAlign = " + imageItemAttrs.SubText1Attrs.HorizontalAlignment);
                    subText1.HorizontalAlignment = imageItemAttrs.SubText1Attrs.HorizontalAlignment ?? subText1.HorizontalAlignment;
                }

                if(imageItemAttrs.SubText1Attrs.VerticalAlignment != null) {
                    Tizen.Log.Info("TV.NUI", "VerticalAlign = " + imageItemAttrs.SubText1Attrs.VerticalAlignment);
                    subText1.VerticalAlignment = imageItemAttrs.SubText1Attrs.VerticalAlignment ?? subText1.VerticalAlignment;
                }

                // Runtime content set on the item overrides the configured Text, and the
                // configured text is used only when no content was supplied. If both are null, the
                // label text is left unchanged.
                if (subText1Content != null) {
                    Tizen.Log.Info("TV.NUI", "subText1Content = "+ subText1Content +"");
                    subText1.Text = subText1Content;
                } else if (imageItemAttrs.SubText1Attrs.Text != null) {
                    Tizen.Log.Info("TV.NUI", "Text = "+ imageItemAttrs.SubText1Attrs.Text +"");
                    subText1.Text = imageItemAttrs.SubText1Attrs.Text;
                }

                // A per-state text style replaces every direct text colour, font, point size and
                // shadow setting below. When subText1Style is present, those SubText1Attrs values
                // are ignored entirely.
                if (imageItemAttrs.subText1Style != null) {
                    UpdateSubText1StyleByState();
                } else {
                    // This fallback path applies only the values that are present, each
                    // independently of the others.
                    if(imageItemAttrs.SubText1Attrs.TextColor != null) {
                        float r = (imageItemAttrs.SubText1Attrs.TextColor).R;
                        float g = (imageItemAttrs.SubText1Attrs.TextColor).G;
                        float b = (imageItemAttrs.SubText1Attrs.TextColor).B;
                        float a = (imageItemAttrs.SubText1Attrs.TextColor).A;
                        Tizen.Log.Info("TV.NUI", "TextColor, r = "+ r +", g = "+ g +", b = "+ b +", a = "+ a +"");
                        subText1.TextColor = new Tizen.NUI.Color(r, g, b, a);
                    }

                    if (imageItemAttrs.SubText1Attrs.FontFamily != null) {
                        Tizen.Log.Info("TV.NUI", "FontFamily = " + imageItemAttrs.SubText1Attrs.FontFamily);
                        subText1.FontFamily = (imageItemAttrs.SubText1Attrs.FontFamily) ;
                    }

                    // Point size is nullable in the attributes and is copied only when it has a
                    // value.
                    if (imageItemAttrs.SubText1Attrs.PointSize != null) {
                        Tizen.Log.Info("TV.NUI", "PointSize = " + imageItemAttrs.SubText1Attrs.PointSize);
                        subText1.PointSize = imageItemAttrs.SubText1Attrs.PointSize ?? subText1.PointSize;
                    }

                    if (imageItemAttrs.SubText1Attrs.ShadowColor != null) {
                        float r = (imageItemAttrs.SubText1Attrs.ShadowColor).R;
                        float g = (imageItemAttrs.SubText1Attrs.ShadowColor).G;
                        float b = (imageItemAttrs.SubText1Attrs.ShadowColor).B;
                        float a = (imageItemAttrs.SubText1Attrs.ShadowColor).A;
                        Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a +"");
                        subText1.ShadowColor =  new Tizen.NUI.Color(r, g, b, a);
                    }

                    // The shadow offset is a 2D vector taken from the attribute's X and Y values.
                    if (imageItemAttrs.SubText1Attrs.ShadowOffset != null) {
                        float x = imageItemAttrs.SubText1Attrs.ShadowOffset.X;
                        float y = imageItemAttrs.SubText1Attrs.ShadowOffset.Y;
                        Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                        subText1.ShadowOffset = new Tizen.NUI.Vector2(x, y);
                    }
                }
                // Runs on both the styled and the unstyled path, after size, position, text and
                // colours are in place, so whatever it changes is applied on top of those values.
                UpdateSubText1ForStyle();
            }
        }

        /// <summary>
        /// Configures the second caption label (subText2) in the same order as the first: fixed
        /// values before per-state arrays, runtime content before configured text, and a per-state
        /// style in place of the direct text settings. Unlike the first caption, it makes no final
        /// style update call.
        /// </summary>
        private void ApplySubText2()
        {
            ImageItem.TypeState state = StyleTypeState();
            Tizen.Log.Info("TV.NUI", "state = " + state);
            // The second caption is skipped for more states than the first: both single-line white
            // styles and the white multi-line styles 01, 03 and 04. Each of these returns before
            // InitializeSubText2 is called.
            if (state == ImageItem.TypeState.WhiteSingleline01 || state == ImageItem.TypeState.WhiteSingleline02
                || state == ImageItem.TypeState.WhiteMultiline01 || state == ImageItem.TypeState.WhiteMultiline03
                || state == ImageItem.TypeState.WhiteMultiline04) {
                return;
            }
            // Must precede the null test on subText2 below, for the same reason as with the first
            // caption.
            InitializeSubText2();

            if (imageItemAttrs.SubText2Attrs != null && subText2 != null) {
                Tizen.Log.Info("TV.NUI", "Apply SubText2");

                // Fixed Size wins over the per-state size array, whose entry is chosen by
                // SubImageState() cast to int.
                if(imageItemAttrs.SubText2Attrs.Size != null) {
                    float width = (imageItemAttrs.SubText2Attrs.Size).Width;
                    float height = (imageItemAttrs.SubText2Attrs.Size).Height;
                    Tizen.Log.Info("TV.NUI", "Size, width= "+ width +", height = "+ height +"");
                    subText2.Size = new Tizen.NUI.Size(width, height, 0);
                } else if (imageItemAttrs.SubText2Attrs.size != null) {
                    // A null entry for the current state leaves the label's size as it was.
                    if (imageItemAttrs.SubText2Attrs.size[(int)SubImageState()] != null) {
                        float width = imageItemAttrs.SubText2Attrs.size[(int)SubImageState()].Width;
                        float height = imageItemAttrs.SubText2Attrs.size[(int)SubImageState()].Height;
                        Tizen.Log.Info("TV.NUI", "size, width= "+ width +", height = "+ height +"");
                        subText2.Size = new Tizen.NUI.Size(width, height, 0);
                    }
                }

                // Fixed Position wins, and otherwise the per-state position entry is used. The z
                // coordinate is always 0.
                if(imageItemAttrs.SubText2Attrs.Position != null) {
                    float x = (imageItemAttrs.SubText2Attrs.Position).X;
                    float y = (imageItemAttrs.SubText2Attrs.Position).Y;
                    Tizen.Log.Info("TV.NUI", "SubText2Attrs.Position, x = "+ x +", y = "+ y +"");
                    subText2.Position = new Tizen.NUI.Position(x, y, 0);
                } else if (imageItemAttrs.SubText2Attrs.position != null) {
                    if (imageItemAttrs.SubText2Attrs.position[(int)SubImageState()] != null) {
                        float x = imageItemAttrs.SubText2Attrs.position[(int)SubImageState()].X;
                        float y = imageItemAttrs.SubText2Attrs.position[(int)SubImageState()].Y;
                        Tizen.Log.Info("TV.NUI", "position, x= "+ x +", y = "+ y +"");
                        subText2.Position = new Tizen.NUI.Position(x, y, 0);
                    }
                }

                // Background colour is copied component by component into a new Color instance.
                if(imageItemAttrs.SubText2Attrs.BackgroundColor != null) {
                   float r = (imageItemAttrs.SubText2Attrs.BackgroundColor).R;
                   float g = (imageItemAttrs.SubText2Attrs.BackgroundColor).G;
                   float b = (imageItemAttrs.SubText2Attrs.BackgroundColor).B;
                   float a = (imageItemAttrs.SubText2Attrs.BackgroundColor).A;
                   Tizen.Log.Info("TV.NUI", "BackgroundColor, r = "+ r +", g = "+ g +", b = "+ b +", a = "+ a +"");
                   subText2.BackgroundColor = new Tizen.NUI.Color(r, g, b, a);
                }

                // Each alignment is applied only when configured.
                if (imageItemAttrs.SubText2Attrs.HorizontalAlignment != null) {
                    Tizen.Log.Info("TV.NUI", "HorizontalAlign = " + imageItemAttrs.SubText2Attrs.HorizontalAlignment);
                    subText2.HorizontalAlignment = imageItemAttrs.SubText2Attrs.HorizontalAlignment ?? subText2.HorizontalAlignment;
                }

                if(imageItemAttrs.SubText2Attrs.VerticalAlignment != null) {
                    Tizen.Log.Info("TV.NUI", "VerticalAlign = " + imageItemAttrs.SubText2Attrs.VerticalAlignment);
                    subText2.VerticalAlignment = imageItemAttrs.SubText2Attrs.VerticalAlignment ?? subText2.VerticalAlignment;
                }

                // Runtime content in subText2Content overrides the configured Text. When both are
                // null, the existing text stays.
                if (subText2Content != null) {
                    Tizen.Log.Info("TV.NUI", "subText2Content = "+ subText2Content +"");
                    subText2.Text = subText2Content;
                } else if (imageItemAttrs.SubText2Attrs.Text != null) {
                    Tizen.Log.Info("TV.NUI", "Text = "+ imageItemAttrs.SubText2Attrs.Text +"");
                    subText2.Text = imageItemAttrs.SubText2Attrs.Text;
                }

                // With a per-state style present, UpdateSubText2StyleByState handles the look, and
                // the text colour, font, point size and shadow attributes are not read.
                if (imageItemAttrs.subText2Style != null) {
                    UpdateSubText2StyleByState();
                } else {
                    // Without a style, each of these visual settings is applied only if it is
                    // non-null.
                    if(imageItemAttrs.SubText2Attrs.TextColor != null) {
                        float r = (imageItemAttrs.SubText2Attrs.TextColor).R;
                        float g = (imageItemAttrs.SubText2Attrs.TextColor).G;
                        float b = (imageItemAttrs.SubText2Attrs.TextColor).B;
                        float a = (imageItemAttrs.SubText2Attrs.TextColor).A;
                        Tizen.Log.Info("TV.NUI", "TextColor, r = "+ r +", g = "+ g +", b = "+ b +", a = "+ a +"");
                        subText2.TextColor = new Tizen.NUI.Color(r, g, b, a);
                    }

                    if (imageItemAttrs.SubText2Attrs.FontFamily != null) {
                        Tizen.Log.Info("TV.NUI", "FontFamily = " + imageItemAttrs.SubText2Attrs.FontFamily);
                        subText2.FontFamily = (imageItemAttrs.SubText2Attrs.FontFamily) ;
                    }

                    if (imageItemAttrs.SubText2Attrs.PointSize != null) {
                        Tizen.Log.Info("TV.NUI", "PointSize = " + imageItemAttrs.SubText2Attrs.PointSize);
                        subText2.PointSize = imageItemAttrs.SubText2Attrs.PointSize ?? subText2.PointSize;
                    }

                    if (imageItemAttrs.SubText2Attrs.ShadowColor != null) {
                        float r = (imageItemAttrs.SubText2Attrs.ShadowColor).R;
                        float g = (imageItemAttrs.SubText2Attrs.ShadowColor).G;
                        float b = (imageItemAttrs.SubText2Attrs.ShadowColor).B;
                        float a = (imageItemAttrs.SubText2Attrs.ShadowColor).A;
                        Tizen.Log.Info("TV.NUI", "ShadowColor, r = " + r + ", g = " + g + ", b = " + b + ", a = " + a +"");
                        subText2.ShadowColor =  new Tizen.NUI.Color(r, g, b, a);
                    }

                    if (imageItemAttrs.SubText2Attrs.ShadowOffset != null) {
                        float x = imageItemAttrs.SubText2Attrs.ShadowOffset.X;
                        float y = imageItemAttrs.SubText2Attrs.ShadowOffset.Y;
                        Tizen.Log.Info("TV.NUI", "ShadowOffset, x = " + x + ", y = " + y);
                        subText2.ShadowOffset = new Tizen.NUI.Vector2(x, y);
                    }
                }
            }
        }

        /// <summary>
        /// Sizes, places and loads an image into each information icon view. It returns early if
        /// the icon attributes, the icon array, the URL array or the per-icon attribute array is
        /// null.
        /// </summary>
        private void ApplyInformationIcon()
        {
            Tizen.Log.Info("TV.NUI", "Call Apply InformationIcon");
            // All three references must exist before the loop, because each iteration indexes into
            // all of them.
            if(imageItemAttrs.InformationIconAttrs == null || informationIconArray == null || informationIconURLArray == null) {
                Tizen.Log.Info("TV.NUI", "InformationIconAttrs/informationIconArray/informationIconURLArray" + " is null , return");
                return;
            }
            if(imageItemAttrs.InformationIconAttrs.IconAttributesArray == null) {
                Tizen.Log.Info("TV.NUI", "IconAttributesArray == null, return");
                return;
            }
            // The icon view array sets the loop bound, so IconAttributesArray and
            // informationIconURLArray must be at least as long as informationIconArray.
            int iconArrayLength = informationIconArray.Length;
            Tizen.Log.Info("TV.NUI", "Apply InformationIcon, iconArrayLength = "+ iconArrayLength +"");
            for (int i = 0; i < iconArrayLength; i++) {
                // An icon is skipped entirely when either its view or its attribute entry is null.
                // Other icons are still processed.
                if (informationIconArray[i] != null && imageItemAttrs.InformationIconAttrs.IconAttributesArray[i] != null) {
                    // Zero is only an initial value: the icon's size is assigned only when the
                    // attribute provides a Size, so an icon without one keeps its existing size.
                    float iconWidth = 0;
                    float iconHeight = 0;
                    if(imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size != null) {
                        iconWidth = imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size.Width;
                        iconHeight = imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].Size.Height;
                        informationIconArray[i].Size = new Tizen.NUI.Size(iconWidth, iconHeight, 0);
                        Tizen.Log.Info("TV.NUI", "Size, i = "+ i +", iconWidth = "+ iconWidth +", iconHeight = "+ iconHeight +"");
                    }
                    float iconX = 0;
                    float iconY = 0;
                    // Position follows the same rule as size: the view is moved only when the
                    // attribute entry has a Position.
                    if(imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].Position != null) {
                        iconX = imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].Position.X;
                        iconY = imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].Position.Y;
                        informationIconArray[i].Position = new Tizen.NUI.Position(iconX, iconY, 0);
                        Tizen.Log.Info("TV.NUI", "Position, i = "+ i +", iconX = "+ iconX +", iconY = "+ iconY +"");
                    }
                    // A runtime URL for this index takes priority over the URL configured in the
                    // icon's attributes.
                    if (informationIconURLArray[i] != null) {
                        string iconURL = (string)(informationIconURLArray[i]);
                        Tizen.Log.Info("TV.NUI", "URL, i = "+ i +", url = "+ iconURL +"");
                        if (iconURL != null) {
                            informationIconArray[i].SetImage(iconURL);
                        }
                    } else {
                        Tizen.Log.Info("TV.NUI", "informationIconURLArray[i] == null, i = "+ i +"");
                        // If neither source has a URL, SetImage is not called and the icon keeps
                        // whatever image it already shows.
                        if (imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].URL != null) {
                            string iconURL = (string)(imageItemAttrs.InformationIconAttrs.IconAttributesArray[i].URL);
                            Tizen.Log.Info("TV.NUI", "URL, i = "+ i +", url = "+ iconURL +"");
                            informationIconArray[i].SetImage(iconURL);
                        }
                    }
                }
            }
        }
    }
}
