using System.Windows;

namespace DockingSamples.BlendLook
{
    /// <summary>
    /// Interaction logic for BlendLookWindow.xaml
    /// </summary>
    public partial class BlendLookWindow : Window
    {
        public BlendLookWindow()
        {
            // Loads the markup that docks the five panels in a BlendDockControl.
            InitializeComponent();
        }
    }
}
