using System.Collections.Generic;
using Tizen.TV.Halo;
using Xunit;
using static Tizen.TV.Tests.HaloPart.WidgetStage;
using KeyCode = Tizen.TV.HaloBinder.KeyCode;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class WidgetButtonTests
    {
        [Fact]
        public void SwitchButtonSlidesItsKnobOnReturn()
        {
            Run(layer =>
            {
                var attrs = new SwitchButton.Attributes
                {
                    SlideKnobAttribute = new ImageContent.Attributes { Size = new Size(40, 40) },
                    SlideBaseAttribute = new ImageContent.Attributes { Size = new Size(120, 60) },
                    Size = new Size(120, 60)
                };
                var sw = Focused(layer, new SwitchButton(attrs));
                Key(KeyCode.Return);
                Assert.Equal(SwitchButton.SwitchState.On, sw.CurrentState);
                Loop();
                Key(KeyCode.Return);
                Assert.Equal(SwitchButton.SwitchState.Off, sw.CurrentState);
                layer.Remove(sw);
            });
        }
    }
}
