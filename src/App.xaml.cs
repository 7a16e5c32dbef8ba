using System.Windows;
using DockingSamples.BlendLook;

namespace DockingSamples
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The first argument BlendLook opens the Blend look window; without it, the Sample window.
            if (e.Args.Length > 0 && e.Args[0] == "BlendLook")
                new BlendLookWindow().Show();
            else
                new Sample().Show();
        }
    }
}
