using System.Windows.Controls;

namespace DockingSamples.BlendLook
{
    /// <summary>
    /// Interaction logic for Projects.xaml
    /// </summary>
    public partial class Projects : UserControl
    {
        public Projects()
        {
            // Loads the Projects markup before the panel is shown in the dock.
            InitializeComponent();
        }
    }
}
