// The platform launcher's part: creates the application class named by the first argument and runs it.
using System;
using System.Linq;
using Tizen.Applications;

internal static class Program
{
    private static int Main(string[] args)
    {
        // Called once, before any application object is constructed.
        Tizen.NativeStandIn.Install();
        CoreApplication app;
        // With no arguments FirstOrDefault gives null, which falls to the usage message and exit
        // code 1.
        switch (args.FirstOrDefault())
        {
            case "ui":
                app = new Tizen.TV.Application.TizenUIApplication();
                break;
            case "service":
                app = new Tizen.TV.Application.TVServiceApplication();
                break;
            case "halo":
                app = new HaloApp();
                break;
            default:
                Console.Error.WriteLine("usage: start ui|service|halo [key value]...");
                return 1;
        }
        // Everything after the chosen name goes to Run; exit code 0 follows once Run returns.
        app.Run(args.Skip(1).ToArray());
        return 0;
    }
}
