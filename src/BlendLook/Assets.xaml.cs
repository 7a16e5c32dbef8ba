using System.Windows.Controls;
using C1.WPF;
using System.Windows;

namespace DockingSamples.BlendLook
{
    /// <summary>
    /// Interaction logic for Assets.xaml
    /// </summary>
    public partial class Assets : UserControl
    {
        public Assets()
        {
            // Loads the Assets markup, which wires up the selection handler.
            InitializeComponent();
        }
    }
}
