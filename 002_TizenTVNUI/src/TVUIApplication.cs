using Tizen.NUI;

namespace Tizen.TV.NUI
{
    /// <summary>
    /// The TV's NUI application: a NUIApplication run by the platform's launcher.
    /// </summary>
    public class TVUIApplication : NUIApplication
    {
        public TVUIApplication(NUIApplication.WindowMode windowMode) : base(windowMode)
        {
        }
    }
}
