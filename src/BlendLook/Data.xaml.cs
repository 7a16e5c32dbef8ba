using System.Windows.Controls;

namespace DockingSamples.BlendLook
{
    /// <summary>
    /// Interaction logic for Data.xaml
    /// </summary>
    public partial class Data : UserControl
    {
        public Data()
        {
            // Loads the Data markup before the panel is shown in the dock.
            InitializeComponent();
        }
    }
}
