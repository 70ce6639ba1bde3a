/*
 * Merges partial style settings into the control's stored configuration, textItemAttrs, and then
 * pushes that configuration onto the row's child views. The Update methods copy a value from an
 * incoming Attributes object only when it is present, so any null or no-value field keeps its
 * earlier setting. ApplyAttributes then runs the Apply steps in a fixed order, sizing the
 * background, divider line, leading icon and title from the merged values, the row's own Size and
 * the state returned by StyleTypeState. The title width is the configured width minus the space
 * that UsedSpaceForStyle reserves for the leading icon, the trailing control or the info icon,
 * plus their gaps.
 */
namespace Tizen.TV.NUI
{
  public partial class TextItem : Control
  {
    /// <summary>
    /// For each trailing control group that is supplied, Size and Position overwrite the stored
    /// values only when non-null. The copy writes into the groups already held by textItemAttrs, so
    /// a stored group must exist whenever a matching group is passed in. No view is touched here;
    /// the values take effect when ApplyAttributes runs.
    /// </summary>
    private void UpdateComponentsAttrs(TextItem.Attributes attrs)
    {
      if (attrs.ProgressBarViewAttrs != null)
      {
        Tizen.Log.Info("TV.NUI", "Update ProgressBar Attributes", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UpdateComponentsAttrs", 1839);
        if (attrs.ProgressBarViewAttrs.Size != null)
        {
          textItemAttrs.ProgressBarViewAttrs.Size = attrs.ProgressBarViewAttrs.Size;
        }
        if (attrs.ProgressBarViewAttrs.Position != null)
        {
          textItemAttrs.ProgressBarViewAttrs.Position = attrs.ProgressBarViewAttrs.Position;
        }
        // Like Size and Position, style is copied only when non-null, so a group sent without a
        // style keeps the stored style.
        if (attrs.ProgressBarViewAttrs.style != null)
        {
          textItemAttrs.ProgressBarViewAttrs.style = attrs.ProgressBarViewAttrs.style;
        }
      }
      if (attrs.SwitchViewAttrs != null)
      {
        Tizen.Log.Info("TV.NUI", "Update Switch Attributes", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UpdateComponentsAttrs", 1853);
        if (attrs.SwitchViewAttrs.Size != null)
        {
          textItemAttrs.SwitchViewAttrs.Size = attrs.SwitchViewAttrs.Size;
        }
        if (attrs.SwitchViewAttrs.Position != null)
        {
          textItemAttrs.SwitchViewAttrs.Position = attrs.SwitchViewAttrs.Position;
        }
        if (attrs.SwitchViewAttrs.style != null)
        {
          textItemAttrs.SwitchViewAttrs.style = attrs.SwitchViewAttrs.style;
        }
      }
      if (attrs.SliderViewAttrs != null)
      {
        Tizen.Log.Info("TV.NUI", "Update Slider Attributes", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UpdateComponentsAttrs", 1867);
        if (attrs.SliderViewAttrs.Size != null)
        {
          textItemAttrs.SliderViewAttrs.Size = attrs.SliderViewAttrs.Size;
        }
        if (attrs.SliderViewAttrs.Position != null)
        {
          textItemAttrs.SliderViewAttrs.Position = attrs.SliderViewAttrs.Position;
        }
        if (attrs.SliderViewAttrs.style != null)
        {
          textItemAttrs.SliderViewAttrs.style = attrs.SliderViewAttrs.style;
        }
      }
    }
    /// <summary>
    /// Each nullable duration, scale, opacity and offset is copied only when it has a value, so a
    /// caller can change a single setting, for example only FocusInScale, and leave every other
    /// animation value as it was.
    /// </summary>
    private void UpdateAnimationAttrs(TextItem.Attributes attrs)
    {
      Tizen.Log.Info("TV.NUI", "Update Animation Attributes", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UpdateAnimationAttrs", 1882);
      // A missing animation group leaves all stored animation values unchanged; the log line above
      // is still written.
      if (attrs.AnimationAttrs == null)
      {
        return;
      }
      if (attrs.AnimationAttrs.FocusedInScaleDuration.HasValue)
      {
        textItemAttrs.AnimationAttrs.FocusedInScaleDuration = attrs.AnimationAttrs.FocusedInScaleDuration;
      }
      if (attrs.AnimationAttrs.FocusedInOpacityDuration.HasValue)
      {
        textItemAttrs.AnimationAttrs.FocusedInOpacityDuration = attrs.AnimationAttrs.FocusedInOpacityDuration;
      }
      if (attrs.AnimationAttrs.FocusedOutScaleDuration.HasValue)
      {
        textItemAttrs.AnimationAttrs.FocusedOutScaleDuration = attrs.AnimationAttrs.FocusedOutScaleDuration;
      }
      if (attrs.AnimationAttrs.FocusedOutOpacityDuration.HasValue)
      {
        textItemAttrs.AnimationAttrs.FocusedOutOpacityDuration = attrs.AnimationAttrs.FocusedOutOpacityDuration;
      }
      if (attrs.AnimationAttrs.FocusInScale.HasValue)
      {
        textItemAttrs.AnimationAttrs.FocusInScale = attrs.AnimationAttrs.FocusInScale;
      }
      if (attrs.AnimationAttrs.FocusOutScale.HasValue)
      {
        textItemAttrs.AnimationAttrs.FocusOutScale = attrs.AnimationAttrs.FocusOutScale;
      }
      if (attrs.AnimationAttrs.FocusInOpacity.HasValue)
      {
        textItemAttrs.AnimationAttrs.FocusInOpacity = attrs.AnimationAttrs.FocusInOpacity;
      }
      if (attrs.AnimationAttrs.FocusOutOpacity.HasValue)
      {
        textItemAttrs.AnimationAttrs.FocusOutOpacity = attrs.AnimationAttrs.FocusOutOpacity;
      }
      if (attrs.AnimationAttrs.DimOpacityDuration.HasValue)
      {
        textItemAttrs.AnimationAttrs.DimOpacityDuration = attrs.AnimationAttrs.DimOpacityDuration;
      }
      if (attrs.AnimationAttrs.DimInOpacity.HasValue)
      {
        textItemAttrs.AnimationAttrs.DimInOpacity = attrs.AnimationAttrs.DimInOpacity;
      }
      if (attrs.AnimationAttrs.DimOutOpacity.HasValue)
      {
        textItemAttrs.AnimationAttrs.DimOutOpacity = attrs.AnimationAttrs.DimOutOpacity;
      }
      if (attrs.AnimationAttrs.SelectedDurationFirst.HasValue)
      {
        textItemAttrs.AnimationAttrs.SelectedDurationFirst = attrs.AnimationAttrs.SelectedDurationFirst;
      }
      if (attrs.AnimationAttrs.SelectedDurationSecond.HasValue)
      {
        textItemAttrs.AnimationAttrs.SelectedDurationSecond = attrs.AnimationAttrs.SelectedDurationSecond;
      }
      if (attrs.AnimationAttrs.SelectedScaleFirst.HasValue)
      {
        textItemAttrs.AnimationAttrs.SelectedScaleFirst = attrs.AnimationAttrs.SelectedScaleFirst;
      }
      if (attrs.AnimationAttrs.SelectedScaleSecond.HasValue)
      {
        textItemAttrs.AnimationAttrs.SelectedScaleSecond = attrs.AnimationAttrs.SelectedScaleSecond;
      }
      if (attrs.AnimationAttrs.SelectedInOpacity.HasValue)
      {
        textItemAttrs.AnimationAttrs.SelectedInOpacity = attrs.AnimationAttrs.SelectedInOpacity;
      }
      if (attrs.AnimationAttrs.SelectedOutOpacity.HasValue)
      {
        textItemAttrs.AnimationAttrs.SelectedOutOpacity = attrs.AnimationAttrs.SelectedOutOpacity;
      }
      if (attrs.AnimationAttrs.SelectedInOffsetX.HasValue)
      {
        textItemAttrs.AnimationAttrs.SelectedInOffsetX = attrs.AnimationAttrs.SelectedInOffsetX;
      }
      if (attrs.AnimationAttrs.SelectedOutOffsetX.HasValue)
      {
        textItemAttrs.AnimationAttrs.SelectedOutOffsetX = attrs.AnimationAttrs.SelectedOutOffsetX;
      }
    }
    /// <summary>
    /// Merges the layout values that the Apply steps read later. In the code here, parentGap sets
    /// the icon's x position, siblingGap and siblingGap2 are the gaps added after the icon or
    /// trailing control, and textAreaRatio scales the title width in some states. Value fields are
    /// copied when they have a value, and style fields when they are non-null.
    /// </summary>
    private void UpdateInternalAttrs(TextItem.Attributes attrs)
    {
      Tizen.Log.Info("TV.NUI", "Update Internal Attributes", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UpdateInternalAttrs", 1967);
      if (attrs.typeState.HasValue)
      {
        textItemAttrs.typeState = attrs.typeState;
      }
      if (attrs.parentGap.HasValue)
      {
        textItemAttrs.parentGap = attrs.parentGap;
      }
      if (attrs.siblingGap.HasValue)
      {
        textItemAttrs.siblingGap = attrs.siblingGap;
      }
      if (attrs.siblingGap2.HasValue)
      {
        textItemAttrs.siblingGap2 = attrs.siblingGap2;
      }
      if (attrs.informationGap.HasValue)
      {
        textItemAttrs.informationGap = attrs.informationGap;
      }
      if (attrs.mainTextStyle != null)
      {
        textItemAttrs.mainTextStyle = attrs.mainTextStyle;
      }
      if (attrs.subText1Style != null)
      {
        textItemAttrs.subText1Style = attrs.subText1Style;
      }
      if (attrs.subText2Style != null)
      {
        textItemAttrs.subText2Style = attrs.subText2Style;
      }
      if (attrs.iconTextStyle != null)
      {
        textItemAttrs.iconTextStyle = attrs.iconTextStyle;
      }
      if (attrs.textAreaRatio.HasValue)
      {
        textItemAttrs.textAreaRatio = attrs.textAreaRatio;
      }
      if (attrs.mainSubTextGap.HasValue)
      {
        textItemAttrs.mainSubTextGap = attrs.mainSubTextGap;
      }
      if (attrs.iconTextGap.HasValue)
      {
        textItemAttrs.iconTextGap = attrs.iconTextGap;
      }
      if (attrs.checkIconGap.HasValue)
      {
        textItemAttrs.checkIconGap = attrs.checkIconGap;
      }
    }
    /// <summary>
    /// Nothing is drawn by the Update methods, so merged values reach the views only when this
    /// runs. Background and divider are sized before the icons and texts, and the trailing controls
    /// and animation values are applied last.
    /// </summary>
    private void ApplyAttributes()
    {
      Tizen.Log.Info("TV.NUI", "Apply Attributes", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyAttributes", 2024);
      ApplyBgViewAttrs();
      ApplyListLineView();
      ApplyMainIcon();
      ApplyCheckIcon();
      ApplyInformationIcon();
      ApplyMainText();
      ApplySubText1();
      ApplySubText2();
      ApplyIconText();
      ApplyComponents();
      ApplyAnimationAttrs();
    }
    /// <summary>
    /// Picks the background image by focus state and sizes the background view. URLArray entry 1 is
    /// used when focused and entry 0 otherwise. The size is chosen in this order: an explicit
    /// BGImageAttrs.Size, else the row size widened by the border for the current focus state, else
    /// the row size unchanged.
    /// </summary>
    private void ApplyBgViewAttrs()
    {
      Tizen.Log.Info("TV.NUI", "Apply BGView", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyBgViewAttrs", 2040);
      if (textItemAttrs.BGImageAttrs == null)
      {
        return;
      }
      if (textItemAttrs.BGImageAttrs.URLArray != null)
      {
        if (isFocused)
        {
          // URLArray must hold at least two entries when the row is focused, because entry 1 is
          // read directly.
          if (textItemAttrs.BGImageAttrs.URLArray[1] != null)
          {
            // The focused image is set at zero opacity, and nothing in this method raises it
            // again.
            backgroundView.Opacity = 0f;
            backgroundView.SetImage(textItemAttrs.BGImageAttrs.URLArray[1]);
          }
        }
        else
        {
          // The unfocused image keeps its current opacity; only the image source changes.
          if (textItemAttrs.BGImageAttrs.URLArray[0] != null)
          {
            backgroundView.SetImage(textItemAttrs.BGImageAttrs.URLArray[0]);
          }
        }
      }
      // The row's own Size is the base; without an explicit size or border the background matches
      // it exactly.
      float width = Size.Width;
      float height = Size.Height;
      float newWidth = width;
      float newHeight = height;
      if (textItemAttrs.BGImageAttrs.Size != null)
      {
        newWidth = textItemAttrs.BGImageAttrs.Size.Width;
        newHeight = textItemAttrs.BGImageAttrs.Size.Height;
      }
      else
      {
        // The border pair is picked by focus state the same way as the image; if the chosen entry
        // is null all four values stay zero and the size equals the row size.
        if (textItemAttrs.BGImageAttrs.border != null)
        {
          float extraWidth1 = 0f;
          float extraWidth2 = 0f;
          float extraHeight1 = 0f;
          float extraHeight2 = 0f;
          if (isFocused)
          {
            if (textItemAttrs.BGImageAttrs.border[1] != null)
            {
              // Entries 0 and 2 widen the view and entries 1 and 3 make it taller, so each border
              // row needs at least four values.
              extraWidth1 = textItemAttrs.BGImageAttrs.border[1][0];
              extraHeight1 = textItemAttrs.BGImageAttrs.border[1][1];
              extraWidth2 = textItemAttrs.BGImageAttrs.border[1][2];
              extraHeight2 = textItemAttrs.BGImageAttrs.border[1][3];
            }
          }
          else
          {
            if (textItemAttrs.BGImageAttrs.border[0] != null)
            {
              extraWidth1 = textItemAttrs.BGImageAttrs.border[0][0];
              extraHeight1 = textItemAttrs.BGImageAttrs.border[0][1];
              extraWidth2 = textItemAttrs.BGImageAttrs.border[0][2];
              extraHeight2 = textItemAttrs.BGImageAttrs.border[0][3];
            }
          }
          // For a 1000 by 100 row and border {20, 10, 30, 5}, width is 1000 + 20 + 30 = 1050 and
          // height is 100 + 10 + 5 = 115.
          newWidth = width + extraWidth1 + extraWidth2;
          newHeight = height + extraHeight1 + extraHeight2;
        }
      }
      Tizen.Log.Info("TV.NUI", "width = " + width + ", height = " + height + ", newWidth = " + newWidth + ", newHeight = " + newHeight, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyBgViewAttrs", 2104);
      backgroundView.Size = new Tizen.NUI.Size(newWidth, newHeight, 0f);
    }
    /// <summary>
    /// InitializeListLineView runs before the null check, so the check sees whatever divider view
    /// it leaves in listLineView. With no divider settings or no view, nothing changes. Image and
    /// size are each applied only when set, and the divider's position is never changed here.
    /// </summary>
    private void ApplyListLineView()
    {
      InitializeListLineView();
      Tizen.Log.Info("TV.NUI", "Apply ListLineView", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyListLineView", 2111);
      if (textItemAttrs.ListLineImageAttrs == null || listLineView == (Tizen.NUI.BaseHandle) null)
      {
        return;
      }
      if (textItemAttrs.ListLineImageAttrs.ResourceURL != null)
      {
        string resourceURL = textItemAttrs.ListLineImageAttrs.ResourceURL;
        Tizen.Log.Info("TV.NUI", "url = " + resourceURL, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyListLineView", 2120);
        listLineView.SetImage(resourceURL);
      }
      if (textItemAttrs.ListLineImageAttrs.Size != null)
      {
        float width = textItemAttrs.ListLineImageAttrs.Size.Width;
        float height = textItemAttrs.ListLineImageAttrs.Size.Height;
        Tizen.Log.Info("TV.NUI", "width = " + width + ", height = " + height, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyListLineView", 2127);
        listLineView.Size = new Tizen.NUI.Size(width, height, 0f);
      }
    }
    /// <summary>
    /// The image comes from mainIconURL when set, otherwise from MainIconAttrs.ResourceURL. When
    /// mainIconSize is set, the icon is sized from it, placed at x equal to parentGap (zero if
    /// unset) and centred vertically in the row; otherwise MainIconAttrs.Size and Position are used
    /// as given. Visibility is then set from isMainIconEnabled for some states only.
    /// </summary>
    private void ApplyMainIcon()
    {
      // Initialization runs before the guard so that the null test on mainIcon sees the view it
      // sets up.
      InitializeMainIcon();
      if (textItemAttrs.MainIconAttrs == null || mainIcon == (Tizen.NUI.BaseHandle) null)
      {
        return;
      }
      Tizen.Log.Info("TV.NUI", "Apply MainIcon", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainIcon", 2140);
      // mainIconURL takes precedence over the configured ResourceURL, and if both are null the
      // current image is kept.
      if (mainIconURL != null)
      {
        Tizen.Log.Info("TV.NUI", "mainIconURL = " + mainIconURL, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainIcon", 2144);
        mainIcon.SetImage(mainIconURL);
      }
      else
      {
        if (textItemAttrs.MainIconAttrs.ResourceURL != null)
        {
          string resourceURL = textItemAttrs.MainIconAttrs.ResourceURL;
          Tizen.Log.Info("TV.NUI", "MainIconAttrs.ResourceURL = " + resourceURL, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainIcon", 2152);
          mainIcon.SetImage(resourceURL);
        }
      }
      // mainIconSize overrides MainIconAttrs.Size here, matching UsedSpaceByMainIcon, so the space
      // reserved beside the title equals the size given to the view.
      if (mainIconSize != null)
      {
        float width = mainIconSize.Width;
        float height = mainIconSize.Height;
        Tizen.Log.Info("TV.NUI", "mainIconSize, width = " + width + ", height = " + height, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainIcon", 2161);
        mainIcon.Size = new Tizen.NUI.Size(width, height, 0f);
        float width2 = Size.Width;
        float height2 = Size.Height;
        float x = 0f;
        float y = 0f;
        if (textItemAttrs.parentGap.HasValue)
        {
          x = textItemAttrs.parentGap.Value;
        }
        float iconHeight = 0f;
        if (mainIconSize != null)
        {
          iconHeight = mainIconSize.Height;
        }
        // Centres the icon vertically: a 120-high row with a 48-high icon gives y = (120 - 48) / 2
        // = 36.
        y = (height2 - iconHeight) / 2f;
        Tizen.Log.Info("TV.NUI", "mainIconHeight = " + iconHeight + ", x = " + x + ", y = " + y, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainIcon", 2179);
        mainIcon.Position = new Tizen.NUI.Position(x, y, 0f);
      }
      else
      {
        if (textItemAttrs.MainIconAttrs.Size != null)
        {
          float width = textItemAttrs.MainIconAttrs.Size.Width;
          float height = textItemAttrs.MainIconAttrs.Size.Height;
          Tizen.Log.Info("TV.NUI", "MainIconAttrs.Size, width = " + width + ", height = " + height, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainIcon", 2188);
          mainIcon.Size = new Tizen.NUI.Size(width, height, 0f);
        }
        if (textItemAttrs.MainIconAttrs.Position != null)
        {
          float x = textItemAttrs.MainIconAttrs.Position.X;
          float y = textItemAttrs.MainIconAttrs.Position.Y;
          Tizen.Log.Info("TV.NUI", "x = " + x + ", y = " + y, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainIcon", 2196);
          mainIcon.Position = new Tizen.NUI.Position(x, y, 0f);
        }
      }
      // Only Singleline01, 03, 05 and 06 toggle visibility; these are the same states where
      // UsedSpaceByMainIcon counts the icon only when isMainIconEnabled, so a hidden icon reserves
      // no title space. Other states keep the icon's current visibility.
      TextItem.TypeState state = StyleTypeState();
      Tizen.Log.Info("TV.NUI", "isMainIconEnabled = " + isMainIconEnabled + ", typeState = " + (object) state, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainIcon", 2202);
      if (state == TextItem.TypeState.WhiteSingleline01 || state == TextItem.TypeState.WhiteSingleline03 || (state == TextItem.TypeState.WhiteSingleline05 || state == TextItem.TypeState.WhiteSingleline06))
      {
        if (isMainIconEnabled)
        {
          mainIcon.Show();
        }
        else
        {
          mainIcon.Hide();
        }
      }
    }
    /// <summary>
    /// Does nothing without title settings; otherwise the size, position, font style and content
    /// steps run in that order.
    /// </summary>
    private void ApplyMainText()
    {
      if (textItemAttrs.MainTextAttrs == null)
      {
        return;
      }
      Tizen.Log.Info("TV.NUI", "Apply MainText", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainText", 2222);
      ApplyMainTextSize();
      ApplyMainTextPosition();
      ApplyMainTextFontStyle();
      ApplyMainTextContent();
    }
    /// <summary>
    /// Starts from the configured title width, zero when MainTextAttrs.Size is null, and subtracts
    /// the space used by other parts of the row for the current state. The height is taken from the
    /// configuration unchanged. The final width is both applied to mainText and kept in
    /// mainTextWidth.
    /// </summary>
    private void ApplyMainTextSize()
    {
      if (mainText == (Tizen.NUI.BaseHandle) null || textItemAttrs.MainTextAttrs == null)
      {
        return;
      }
      Tizen.Log.Info("TV.NUI", "Apply MainText Size", "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainTextSize", 2235);
      TextItem.TypeState state = StyleTypeState();
      float offsetWidth = 0f;
      // With state None no space is reserved, and since no branch below matches None, the
      // configured width is used as is.
      if (state != TextItem.TypeState.None)
      {
        offsetWidth = UsedSpaceForStyle(state);
        Tizen.Log.Info("TV.NUI", "offsetWidth = " + offsetWidth, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainTextSize", 2241);
      }
      float width = 0f;
      float height = 0f;
      if (textItemAttrs.MainTextAttrs.Size != null)
      {
        width = textItemAttrs.MainTextAttrs.Size.Width;
        height = textItemAttrs.MainTextAttrs.Size.Height;
        Tizen.Log.Info("TV.NUI", "width = " + width + ", height = " + height + ", offsetWidth = " + offsetWidth, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainTextSize", 2249);
      }
      // Singleline03, 04 and 05 also scale the remaining width by textAreaRatio, defaulting to 1.
      // For example, width 1200, offset 96 and ratio 0.6 give (1200 - 96) * 0.6 = 662.4.
      if (state == TextItem.TypeState.WhiteSingleline03 || state == TextItem.TypeState.WhiteSingleline04 || state == TextItem.TypeState.WhiteSingleline05)
      {
        float ratio = 1f;
        if (textItemAttrs.textAreaRatio.HasValue)
        {
          ratio = textItemAttrs.textAreaRatio.Value;
        }
        width = (width - offsetWidth) * ratio;
        Tizen.Log.Info("TV.NUI", "width = " + width + ", ratio = " + ratio, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainTextSize", 2260);
      }
      else
      {
        // These states subtract the reserved space without scaling; any state not listed in either
        // branch keeps the configured width.
        if (state == TextItem.TypeState.WhiteSingleline01 || state == TextItem.TypeState.WhiteSingleline02 || (state == TextItem.TypeState.WhiteSingleline06 || state == TextItem.TypeState.WhiteMultiline01) || (state == TextItem.TypeState.WhiteMultiline02 || state == TextItem.TypeState.WhiteMultiline03))
        {
          width -= offsetWidth;
        }
      }
      Tizen.Log.Info("TV.NUI", "width = " + width + ", height = " + height, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "ApplyMainTextSize", 2267);
      mainText.Size = new Tizen.NUI.Size(width, height, 0f);
      mainTextWidth = width;
    }
    /// <summary>
    /// Adds up the horizontal space taken from the title for a state. The leading icon's share is
    /// always counted, and may be zero. Singleline06 then adds the trailing control width plus
    /// siblingGap, multiline states add nothing more, and every other state adds the information
    /// icon's share.
    /// </summary>
    private float UsedSpaceForStyle(TextItem.TypeState state)
    {
      float widthUsed = 0f;
      widthUsed = UsedSpaceByMainIcon(state);
      Tizen.Log.Info("TV.NUI", "add UsedSpaceByMainIcon, widthUsed = " + widthUsed, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UsedSpaceForStyle", 2276);
      if (state == TextItem.TypeState.WhiteSingleline06)
      {
        float siblingGap = 0f;
        if (textItemAttrs.siblingGap.HasValue)
        {
          siblingGap = textItemAttrs.siblingGap.Value;
        }
        // A set componentWidth takes priority over the configured control sizes, but counts only
        // when a component type is chosen.
        if (componentWidth.HasValue)
        {
          if (componentTypes != TextItem.ComponentTypes.None)
          {
            widthUsed += componentWidth.Value;
            Tizen.Log.Info("TV.NUI", "componentWidth = " + componentWidth.Value, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UsedSpaceForStyle", 2291);
          }
        }
        else
        {
          // Without componentWidth, only the attribute group matching componentTypes is read, and
          // its width counts as zero when its Size is null.
          if (componentTypes == TextItem.ComponentTypes.ProgressBar)
          {
            if (textItemAttrs.ProgressBarViewAttrs != null)
            {
              float width = 0f;
              if (textItemAttrs.ProgressBarViewAttrs.Size != null)
              {
                width = textItemAttrs.ProgressBarViewAttrs.Size.Width;
              }
              widthUsed += width;
              Tizen.Log.Info("TV.NUI", "ProgressBar width = " + width, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UsedSpaceForStyle", 2306);
            }
          }
          else
          {
            if (componentTypes == TextItem.ComponentTypes.Switch)
            {
              if (textItemAttrs.SwitchViewAttrs != null)
              {
                float width2 = 0f;
                if (textItemAttrs.SwitchViewAttrs.Size != null)
                {
                  width2 = textItemAttrs.SwitchViewAttrs.Size.Width;
                }
                widthUsed += width2;
                Tizen.Log.Info("TV.NUI", "Switch width = " + width2, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UsedSpaceForStyle", 2319);
              }
            }
            else
            {
              if (componentTypes == TextItem.ComponentTypes.Slider)
              {
                if (textItemAttrs.SliderViewAttrs != null)
                {
                  float width3 = 0f;
                  if (textItemAttrs.SliderViewAttrs.Size != null)
                  {
                    width3 = textItemAttrs.SliderViewAttrs.Size.Width;
                  }
                  widthUsed += width3;
                  Tizen.Log.Info("TV.NUI", "Slider width = " + width3, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UsedSpaceForStyle", 2332);
                }
              }
            }
          }
        }
        // siblingGap is added once in Singleline06 even when no trailing control is counted. For
        // example, a 48-wide icon with siblingGap 24 and a 120-wide switch give 72 + 120 + 24 =
        // 216.
        widthUsed += siblingGap;
      }
      else
      {
        // Multiline states reserve no space for the information icon.
        if (!(state == TextItem.TypeState.WhiteMultiline01 || state == TextItem.TypeState.WhiteMultiline02 || state == TextItem.TypeState.WhiteMultiline03))
        {
          widthUsed += UsedSpaceByInformationIcon(state);
          Tizen.Log.Info("TV.NUI", "add UsedSpaceByInformationIcon, widthUsed = " + widthUsed, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UsedSpaceForStyle", 2345);
        }
      }
      return widthUsed;
    }
    /// <summary>
    /// Returns the icon width plus a gap, or zero. For Singleline01, 03, 05 and 06 the icon counts
    /// only when isMainIconEnabled. For Singleline02 and 04 and the multiline states it always
    /// counts, whatever the flag.
    /// </summary>
    private float UsedSpaceByMainIcon(TextItem.TypeState state)
    {
      float usedSpace = 0f;
      if (isMainIconEnabled && (state == TextItem.TypeState.WhiteSingleline01 || state == TextItem.TypeState.WhiteSingleline03 || (state == TextItem.TypeState.WhiteSingleline05 || state == TextItem.TypeState.WhiteSingleline06)) || (state == TextItem.TypeState.WhiteSingleline02 || state == TextItem.TypeState.WhiteSingleline04 || (state == TextItem.TypeState.WhiteMultiline01 || state == TextItem.TypeState.WhiteMultiline02) || state == TextItem.TypeState.WhiteMultiline03))
      {
        float siblingGap = 0f;
        // Multiline states use siblingGap2 as the gap and all others use siblingGap; an unset gap
        // counts as zero.
        if (state == TextItem.TypeState.WhiteMultiline01 || state == TextItem.TypeState.WhiteMultiline02 || state == TextItem.TypeState.WhiteMultiline03)
        {
          if (textItemAttrs.siblingGap2.HasValue)
          {
            siblingGap = textItemAttrs.siblingGap2.Value;
          }
        }
        else
        {
          if (textItemAttrs.siblingGap.HasValue)
          {
            siblingGap = textItemAttrs.siblingGap.Value;
          }
        }
        // mainIconSize wins over MainIconAttrs.Size, as in ApplyMainIcon. A 48-wide icon with gap
        // 24 reserves 72.
        if (mainIconSize != null)
        {
          float width = mainIconSize.Width;
          usedSpace = width + siblingGap;
          Tizen.Log.Info("TV.NUI", "mainIconSize != null, mainIconWidth = " + width + ", siblingGap = " + siblingGap + ", usedSpace = " + usedSpace, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UsedSpaceByMainIcon", 2378);
        }
        else
        {
          // With no size from either source the result stays zero, so the gap is not reserved on
          // its own either.
          if (textItemAttrs.MainIconAttrs != null)
          {
            if (textItemAttrs.MainIconAttrs.Size != null)
            {
              float width2 = textItemAttrs.MainIconAttrs.Size.Width;
              usedSpace = width2 + siblingGap;
              Tizen.Log.Info("TV.NUI", "MainIconAttrs != null, mainIconWidth = " + width2 + ", siblingGap = " + siblingGap + ", usedSpace = " + usedSpace, "/home/abuild/rpmbuild/BUILD/csapi-tv-nui-1.0.15/Tizen.TV.NUI.Component/Tizen.TV.NUI/Components/TextItem.cs", "UsedSpaceByMainIcon", 2388);
            }
          }
        }
      }
      return usedSpace;
    }
  }
}
