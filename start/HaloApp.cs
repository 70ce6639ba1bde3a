// The shortest Halo app: its backend initialises Halo; it shows the stage with one button of the default style.
using Tizen;
using Tizen.Applications;
using Tizen.TV.Halo;

/// <summary>
/// The other lifecycle overrides below only log, so the order in which the backend delivers them
/// can be followed in the log.
/// </summary>
internal class HaloApp : TVUIApplication
{
    public HaloApp() : base("halo")
    {
    }

    protected override void OnCreate()
    {
        // Creates the 1920x1080 stage first; the button then goes on the stage's default layer,
        // and focus is set only after Show.
        Stage.Instance.Create(new Size(1920, 1080));
        Button button = new Button("C_BUTTONBASIC_WHITETEXT") { ButtonText = "Halo", Size = new Size(320, 80) };
        Stage.Instance.GetDefaultLayer().Add(button);
        Stage.Instance.Show();
        button.SetFocus();
        // Reads back the stage and button sizes and the focus state, so the log shows what Halo
        // holds once creation is done.
        Log.Info("HaloApp", "created: stage " + Stage.Instance.Size.W + "x" + Stage.Instance.Size.H + ", button " + button.W + "x" + button.H + " focused " + button.IsFocused);
    }

    protected override void OnAppControlReceived(AppControlReceivedEventArgs e) => Log.Info("HaloApp", "app control received");
    protected override void OnResume() => Log.Info("HaloApp", "resumed");
    protected override void OnPause() => Log.Info("HaloApp", "paused");
    protected override void OnTerminate() => Log.Info("HaloApp", "terminated");
}
