/*
 * Builds step indicator attributes for one style name and returns null for any other. The case
 * sets text attributes for normal and focused steps and for the Prev and Next labels. It also sets
 * left and right arrow images from the slider's image folder, 20 check animation frame paths and
 * the step size. One lazily created instance serves every call.
 */
using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// StepIndicatorStyle class.
    /// </summary>
    internal class StepIndicatorStyle : Style
    {
        /// <summary>
        /// Null until Instance is first read; then the same object is returned on every access.
        /// </summary>
        private static StepIndicatorStyle instance = null;
        private StepIndicatorStyle()
        {
            
        }
        /// <summary>
        /// StepIndicatorStyle instance.
        /// </summary>
        public static StepIndicatorStyle Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new StepIndicatorStyle();
                }
                return instance;
            }
        }

        /// <summary>
        /// Gets the attributes of StepIndicator.
        /// </summary>
        /// <param name="style">The pre-defined style name</param>
        /// <param name="newSize">The size(container's dynamic size) for calculating the ratio.</param>
        /// <param name="enlargeEnabled">Enlarge enabled state.</param>
        /// <param name="highContrastEnabled">High contrast enabled state.</param>
        /// <returns>The attributes of StepIndicator.</returns>
        public override Control.Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            StepIndicator.Attributes attrs = new StepIndicator.Attributes();
            switch(style)
            {
                
                case "C_StepIndicator_White":
                    {
						string resourcePath = Style.GetResourcePath();

						// Normal step text is 70 by 52 at point size 20, while the focused step
						// below is 70 by 72 at point size 50. All four text attributes use 0.102
						// for each color channel with full opacity.
						attrs.NormalStepTextAtr = new TextAttributes() {
							Size = new Size(70, 52.0f, 0),
							TextColor = new Color(0.102f, 0.102f, 0.102f, 1.0f),
							FontFamily = "Sans",
							PointSize = 20,
						};


						attrs.FocusStepTextAttr = new TextAttributes() {
							Size = new Size(70, 72.0f, 0),
							TextColor = new Color(0.102f, 0.102f, 0.102f, 1.0f),
							FontFamily = "Sans",
							PointSize = 50,
						};


						// The label texts are fixed here as "Prev" and "Next".
						attrs.LeftTextAttr = new TextAttributes() {
							Size = new Size(120, 48.0f, 0),
							TextColor = new Color(0.102f, 0.102f, 0.102f, 1.0f),
							FontFamily = "Sans",
							PointSize = 15,
							Text = "Prev"
						};


						attrs.RightTextAttr = new TextAttributes() {
							Size = new Size(120, 48.0f, 0),
							TextColor = new Color(0.102f, 0.102f, 0.102f, 1.0f),
							FontFamily = "Sans",
							PointSize = 15,
							Text = "Next"
						};


						// The arrow images are reused from the component/c_slider folder.
						attrs.LeftArrowIconAttr = new ImageAttributes(){
							ResourceURL = resourcePath + "component/c_slider/c_slider_white_arrow_left.png",
							Size        = new Size(42, 42, 0),
						};

						attrs.RightArrowIconAttr = new ImageAttributes(){
							ResourceURL = resourcePath + "component/c_slider/c_slider_white_arrow_right.png",
							Size        = new Size(42, 42, 0),
						};

						// Two loops fill the 20 paths so every number has two digits. The first
						// prefixes "0" to 0 through 9, giving _00 to _09; the second appends 10
						// through 19 directly.
						attrs.CheckImageArray = new string[20];

						for(int i = 0; i < 10; i++)
						{
							string temp = resourcePath + "component/c_stepindicator/check/c_stepindicator_check_0";
							temp += i.ToString();
							temp += ".png";
							attrs.CheckImageArray[i] = temp;
						}

						for(int i = 10; i < 20; i++)
						{
							string temp = resourcePath + "component/c_stepindicator/check/c_stepindicator_check_";
							temp += i.ToString();
							temp += ".png";
							attrs.CheckImageArray[i] = temp;
						}

						attrs.StepSize = new Size(120, 101.0f, 0);
                        
						return attrs;
                    }
                default:
                    // Any other name returns null.
                    return null;
            }
        }
    }
}
