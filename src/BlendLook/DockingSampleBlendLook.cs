/*
 * Shows the strings of the selected asset tree item in the Assets list box, and sets up a dock
 * control whose tab controls are right-side, sloped, borderless and headerless, with a close
 * button on each tab. Strings are filled from XAML into AssetTreeViewItem.Controls and read back
 * on selection.
 */
using C1.WPF;
using C1.WPF.Docking;

using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DockingSamples.BlendLook
{

    public partial class Assets : UserControl
    {
        private void TreeView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            AssetTreeViewItem assetTreeViewItem = TreeView.SelectedItem as AssetTreeViewItem;

            // With no selection or a plain tree item, the list box keeps its previous items.
            if (assetTreeViewItem == null)
            {
                return;
            }

            // The list box is bound to the item's own collection, so later changes to it appear
            // only if the list box notices them.
            ListBox.ItemsSource = assetTreeViewItem.Controls;
        }

    }

    /// <summary>
    /// Lets XAML place strings directly inside the element, adding them to Controls.
    /// </summary>
    [ContentProperty("Controls")]
    public class AssetTreeViewItem : C1TreeViewItem
    {
        private Collection<string> _controls = new Collection<string>();

        public Collection<string> Controls
        {
            get
            {
                return _controls;
            }
        }
    }
    public class BlendDockControl : C1DockControl
    {
        /// <summary>
        /// Tab controls the dock control builds through this factory get BlendTabControl's
        /// settings.
        /// </summary>
        protected override C1DockTabControl CreateDockTabControlOverride()
        {
            return new BlendTabControl();
        }
    }
    public class BlendTabControl : C1DockTabControl
    {
        public BlendTabControl()
        {
            TabStripPlacement = C1.WPF.Dock.Right;
            TabItemShape = C1TabItemShape.Sloped;
            BorderThickness = new System.Windows.Thickness(0);
            ShowHeader = false;
            TabItemClose = C1TabItemCloseOptions.InEachTab;
        }
    }
}
