using System.Windows.Controls;

namespace DockingSamples.BlendLook
{
    /// <summary>
    /// Interaction logic for Resources.xaml
    /// </summary>
    public partial class Resources : UserControl
    {
        public Resources()
        {
            // Loads the Resources markup before the panel is shown in the dock.
            InitializeComponent();
        }
    }
}
