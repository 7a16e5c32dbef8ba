using System.Windows.Controls;

namespace DockingSamples.BlendLook
{
    /// <summary>
    /// Interaction logic for ObjectsAndTimeline.xaml
    /// </summary>
    public partial class ObjectsAndTimeline : UserControl
    {
        public ObjectsAndTimeline()
        {
            // Loads the objects and timeline markup before the panel is docked.
            InitializeComponent();
        }
    }
}
