/*
 * A WPF window hosts a C1 docking control and keeps its layout between runs. Closing the window
 * writes the layout to an XML file on the desktop, and loading the window reads it back if that
 * file exists. When the dock control loads, each C1DockTabControl at the top level or inside a
 * top-level group is replaced by a DockTabControl that takes over its tabs and settings. Buttons
 * add numbered "Output" panes to a dock group and "Filter" slicer buttons that share one
 * FilterCommand. A TabItem selects itself when the mouse moves over it while its parent pane is
 * floating.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using System.IO;
using C1.WPF;
using C1.WPF.Docking;
using System.Collections.Generic;

namespace DockingSamples
{
    public partial class Sample : Window
    {
        /// <summary>
        /// Created on first read of the FilterCommand property and then reused, so every slicer
        /// button runs the same instance.
        /// </summary>
        private ICommand command;
        /// <summary>
        /// Starts at zero and is raised before use, so the first pane added is headed "Output 1",
        /// the second "Output 2", and so on.
        /// </summary>
        private int outputCount;
        // The layout file lies on the current user's desktop.
        private static readonly string settingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "DockSettings.xml");
        public Sample()
        {
            InitializeComponent();
            dockControl.ItemDockModeChanged += DockControl_ItemDockModeChanged;
            WindowState = WindowState.Maximized;
        }

        private void DockControl_ItemDockModeChanged(object sender, ItemDockModeChangedEventArgs e)
        {
        }
        public ICommand FilterCommand
        {
            get
            {
                if (command == null)
                {
                    command = new FilterCommand();
                }
                return command;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            outputCount += 1;
            //Add Output button to C1 dock control
            DockTabControl newControl = new DockTabControl();
            newControl.Dock = C1.WPF.Dock.Right;

            // The TabItem subclass is used so this tab gets the hover-to-select behaviour while
            // its pane floats.
            C1DockTabItem item = new TabItem();
            item.Header = "Output " + outputCount;
            item.Tag = "header";
            item.TabShape = C1TabItemShape.Sloped;
            Button button = new Button();
            button.Content = "Add";
            item.Content = button;
            item.Tag = "a";

            newControl.Items.Add(item);
            // Each click adds a new right-docked pane to dockGroup, rather than another tab in an
            // existing pane.
            dockGroup.Items.Add(newControl);
        }

        private void BtnSlicers_Click(object sender, RoutedEventArgs e)
        {
            // Each click adds a slicer, a button that runs the window's FilterCommand.
            slicerDockPanel.Children.Add(new Button { Content = "Filter", Command = FilterCommand });
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Save a DockSettings Instance to a File.
            var settings = dockControl.Save(true);
            // The root element is written to settingsPath, replacing any file saved earlier.
            settings.Root.Save(settingsPath);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Load DockSettings from Xml File
            if (!File.Exists(settingsPath))
                return;
            var xml = XDocument.Load(settingsPath);
            // Takes the first dockControl element found at any depth; if there is none, null is
            // passed to Load.
            var dockControlElement = xml.Descendants("dockControl").FirstOrDefault();
            dockControl.Load(dockControlElement, true);
        }

        private void DockControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The count is read once, and this stays correct because each replacement removes and
            // inserts at the same index. For example, with three items, replacing index 1 still
            // leaves three.
            int count = dockControl.Items.Count;
            for (int index = 0; index < count; index++)
            {
                // Only direct children and the items of top-level groups are visited.
                if (dockControl.Items[index] is C1DockTabControl)
                {
                    DockTabControl newControl = ChangeDockTabControlType(index, null, false);
                    dockControl.Items.RemoveAt(index);
                    dockControl.Items.Insert(index, newControl);
                }
                else if (dockControl.Items[index] is C1DockGroup)
                {
                    var group = (C1DockGroup)dockControl.Items[index];
                    int groupCount = group.Items.Count;
                    for (int groupIndex = 0; groupIndex < groupCount; groupIndex++)
                    {
                        // Every item of a group is handled as a tab control, and passing the group
                        // makes the helper read from group.Items.
                        DockTabControl newControl = ChangeDockTabControlType(groupIndex, group, true);
                        group.Items.RemoveAt(groupIndex);
                        group.Items.Insert(groupIndex, newControl);
                    }
                }
            }
        }

        /// <summary>
        /// The helper only builds the replacement. The caller removes the old control and inserts
        /// this one at the same index, and the old control is left with no tabs.
        /// </summary>
        private DockTabControl ChangeDockTabControlType(int i, C1DockGroup dockGroup = null, bool isFromDockGroup = false)
        {
            C1DockTabControl oldControl;
            if (!isFromDockGroup)
                oldControl = (C1DockTabControl)dockControl.Items[i];
            else
                oldControl = (C1DockTabControl)dockGroup.Items[i];

            DockTabControl newControl = new DockTabControl();
            // Clearing the old control's tabs resets its selection, so the selected index is taken
            // first.
            int selectedIndex = oldControl.SelectedIndex;
            // The tabs are first copied to a list. The old collection cannot be enumerated while
            // it is being cleared, and each tab must be detached from the old control before the
            // new one takes it.
            var tabItems = new List<C1DockTabItem>();
            foreach (C1DockTabItem item in oldControl.Items)
            {
                tabItems.Add(item);
            }
            oldControl.Items.Clear();
            foreach (var item in tabItems)
            {
                newControl.Items.Add(item);
            }

            // Only the properties listed here are carried over; any other setting keeps the
            // DockTabControl default.
            newControl.CanUserDock = oldControl.CanUserDock;
            newControl.CanUserFloat = oldControl.CanUserFloat;
            newControl.CanUserHide = oldControl.CanUserHide;
            newControl.CanUserReorder = oldControl.CanUserReorder;
            newControl.CanUserSlide = oldControl.CanUserSlide;
            newControl.Dock = oldControl.Dock;
            newControl.DockHeight = oldControl.DockHeight;
            newControl.DockMinHeight = oldControl.DockMinHeight;
            newControl.DockMinWidth = oldControl.DockMinWidth;
            newControl.DockMode = oldControl.DockMode;
            newControl.DockWidth = oldControl.DockWidth;
            newControl.HorizontalFill = oldControl.HorizontalFill;
            // This is set after the tabs have been moved, so the index points at an item that
            // already exists in the new control.
            newControl.SelectedIndex = selectedIndex;
            newControl.ShowHeader = oldControl.ShowHeader;
            newControl.ShowMenu = oldControl.ShowMenu;
            newControl.ShowSingleTab = oldControl.ShowSingleTab;
            newControl.TabItemClose = oldControl.TabItemClose;
            newControl.TabItemShape = oldControl.TabItemShape;
            newControl.TabStripHorizontalAlignment = oldControl.TabStripHorizontalAlignment;
            newControl.TabStripMenuVisibility = oldControl.TabStripMenuVisibility;
            newControl.TabStripOverlapDirection = oldControl.TabStripOverlapDirection;
            newControl.TabStripOverlap = oldControl.TabStripOverlap;
            newControl.TabStripPlacement = oldControl.TabStripPlacement;
            newControl.TabStripVerticalAlignment = oldControl.TabStripVerticalAlignment;
            newControl.VerticalFill = oldControl.VerticalFill;
            return newControl;
        }
    }

    public class FilterCommand : ICommand
    {
        /// <summary>
        /// Never raised, because CanExecute always returns true.
        /// </summary>
        public event EventHandler CanExecuteChanged;


        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            MessageBox.Show("Filter Button");
        }
    }
    /// <summary>
    /// Adds no members. Panes of this type are the ones created by ChangeDockTabControlType and
    /// Button_Click.
    /// </summary>
    public class DockTabControl : C1DockTabControl
    {
    }

    public class TabItem : C1DockTabItem
    {
        /// <summary>
        /// The base implementation is not called, so only this check runs on mouse move. Hovering a
        /// tab selects it while its parent pane is floating, and does nothing otherwise.
        /// </summary>
        protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
        {
            var tabCtrl = Parent as C1DockTabControl;
            if (tabCtrl != null && tabCtrl.DockMode == DockMode.Floating)
            {
                IsSelected = true;
            }
        }
    }

    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
    }
}
