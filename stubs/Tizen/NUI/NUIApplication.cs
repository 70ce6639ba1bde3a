// Stand-in for the platform's NUI application (Tizen.NUI.NUIApplication): a UI application run by the launcher.
using Tizen.Applications;
using Tizen.Applications.CoreBackend;

namespace Tizen.NUI
{
    public partial class NUIApplication : CoreUIApplication
    {
        public NUIApplication(WindowMode windowMode) : base(new LauncherBackend())
        {
        }

        public static string Tag { get; } = "NUI";

        public enum WindowMode
        {
            Opaque = 0,
            Transparent = 1,
        }
    }
}
