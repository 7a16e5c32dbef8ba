// Stand-in for the docking library that src/ uses: no registry serves the real one. It holds only
// the members that src/ calls. Panels are laid out by a DockPanel and never float.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Xml.Linq;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF")]
[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF.Docking")]

namespace C1.WPF
{
    /// <summary>
    /// In the order of WPF's Dock, so each value casts onto it.
    /// </summary>
    public enum Dock { Left, Top, Right, Bottom }

    public enum C1TabItemShape { Rectangle, Sloped }

    public enum C1TabItemCloseOptions { None, InEachTab }

    public enum C1TabStripOverlapDirection { Right, Left }

    public class C1TreeViewItem : TreeViewItem
    {
    }

    public class C1TreeView : TreeView
    {
        public event SelectionChangedEventHandler SelectionChanged;

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            var removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
            var added = e.NewValue == null ? new object[0] : new[] { e.NewValue };
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed, added));
        }
    }
}

namespace C1.WPF.Docking
{
    public enum DockMode { Docked, Floating }

    public class ItemDockModeChangedEventArgs : EventArgs
    {
    }

    public class C1DockSettings
    {
        public XElement Root { get; set; }
    }

    public class C1DockTabItem : TabItem
    {
        public C1TabItemShape TabShape { get; set; }
    }

    public class C1DockTabControl : TabControl
    {
        /// <summary>
        /// Apart from Dock, DockMode, DockWidth and DockHeight, which the group layout, Save or
        /// Load use, these settings are plain properties that nothing in this stub reads, so none
        /// of them changes what the user can do or how tabs look; in the C1 docking library they
        /// govern docking, floating, hiding, reordering, sliding and the look of headers and tab
        /// strips.
        /// </summary>
        public bool CanUserDock { get; set; } = true;
        public bool CanUserFloat { get; set; } = true;
        public bool CanUserHide { get; set; } = true;
        public bool CanUserReorder { get; set; } = true;
        public bool CanUserSlide { get; set; } = true;
        public Dock Dock { get; set; }
        /// <summary>
        /// A Floating value is only saved and loaded in this stub, and the panel stays in the
        /// DockPanel, unlike the library, where a floating panel leaves the dock layout and floats
        /// in its own window.
        /// </summary>
        public DockMode DockMode { get; set; }
        public double DockWidth { get; set; } = 200;
        public double DockHeight { get; set; } = 200;
        public double DockMinWidth { get; set; }
        public double DockMinHeight { get; set; }
        public bool HorizontalFill { get; set; }
        public bool VerticalFill { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowMenu { get; set; } = true;
        public bool ShowSingleTab { get; set; } = true;
        public C1TabItemCloseOptions TabItemClose { get; set; }
        public C1TabItemShape TabItemShape { get; set; }
        public HorizontalAlignment TabStripHorizontalAlignment { get; set; }
        public VerticalAlignment TabStripVerticalAlignment { get; set; }
        public Visibility TabStripMenuVisibility { get; set; }
        public C1TabStripOverlapDirection TabStripOverlapDirection { get; set; }
        public int TabStripOverlap { get; set; }

        public new Dock TabStripPlacement
        {
            get { return (Dock)base.TabStripPlacement; }
            set { base.TabStripPlacement = (System.Windows.Controls.Dock)value; }
        }
    }

    /// <summary>
    /// Lays its tab controls out in a DockPanel, each at the side its Dock names and as wide or
    /// as high as its DockWidth or DockHeight. In a dock control the last item fills the rest.
    /// </summary>
    public class C1DockGroup : ItemsControl
    {
        public C1DockGroup()
        {
            var panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.SetValue(DockPanel.LastChildFillProperty, this is C1DockControl);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var tabControl = element as C1DockTabControl;
            if (tabControl == null)
                return;
            DockPanel.SetDock(tabControl, (System.Windows.Controls.Dock)tabControl.Dock);
            if (tabControl.Dock == Dock.Left || tabControl.Dock == Dock.Right)
                tabControl.Width = tabControl.DockWidth;
            else
                tabControl.Height = tabControl.DockHeight;
        }
    }

    public class C1DockControl : C1DockGroup
    {
        /// <summary>
        /// This stub never raises ItemDockModeChanged, while the library raises it when a panel's
        /// dock mode changes, such as when it is floated or docked again.
        /// </summary>
        public event EventHandler<ItemDockModeChangedEventArgs> ItemDockModeChanged;

        /// <summary>
        /// Once the XAML content is set, puts the tabs that stand directly among the items into
        /// one tab control made by CreateDockTabControlOverride.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            var tabs = Items.OfType<C1DockTabItem>().ToList();
            if (tabs.Count == 0)
                return;
            var tabControl = CreateDockTabControlOverride();
            foreach (var tab in tabs)
            {
                Items.Remove(tab);
                tabControl.Items.Add(tab);
            }
            Items.Add(tabControl);
        }

        protected virtual C1DockTabControl CreateDockTabControlOverride()
        {
            return new C1DockTabControl();
        }

        /// <summary>
        /// Writes the groups, the tab controls and their tabs; with saveContent, also the content
        /// of each tab as XAML.
        /// </summary>
        public C1DockSettings Save(bool saveContent)
        {
            return new C1DockSettings { Root = SaveItems(new XElement("dockControl"), this, saveContent) };
        }

        private static XElement SaveItems(XElement element, ItemsControl control, bool saveContent)
        {
            foreach (var item in control.Items)
            {
                var group = item as C1DockGroup;
                var tabControl = item as C1DockTabControl;
                if (group != null)
                    element.Add(SaveItems(new XElement("group", new XAttribute("Name", group.Name)), group, saveContent));
                else if (tabControl != null)
                    element.Add(new XElement("tabControl",
                        new XAttribute("Dock", tabControl.Dock),
                        new XAttribute("DockMode", tabControl.DockMode),
                        new XAttribute("DockWidth", tabControl.DockWidth),
                        new XAttribute("DockHeight", tabControl.DockHeight),
                        new XAttribute("SelectedIndex", tabControl.SelectedIndex),
                        tabControl.Items.OfType<TabItem>().Select(tab => new XElement("tab",
                            new XAttribute("Header", tab.Header),
                            saveContent && tab.Content != null ? XamlWriter.Save(tab.Content) : null))));
            }
            return element;
        }

        /// <summary>
        /// Rebuilds the items from what Save wrote. A group whose name matches one this control
        /// holds is that group, refilled, so references to it stay valid.
        /// </summary>
        public void Load(XElement element, bool loadContent)
        {
            LoadItems(element, this, Items.OfType<C1DockGroup>().ToList(), loadContent);
        }

        private void LoadItems(XElement element, ItemsControl control, List<C1DockGroup> groups, bool loadContent)
        {
            control.Items.Clear();
            foreach (var child in element.Elements())
            {
                if (child.Name == "group")
                {
                    var name = (string)child.Attribute("Name");
                    var group = groups.FirstOrDefault(g => g.Name == name) ?? new C1DockGroup { Name = name };
                    LoadItems(child, group, groups, loadContent);
                    control.Items.Add(group);
                    continue;
                }
                var tabControl = CreateDockTabControlOverride();
                tabControl.Dock = (Dock)Enum.Parse(typeof(Dock), (string)child.Attribute("Dock"));
                tabControl.DockMode = (DockMode)Enum.Parse(typeof(DockMode), (string)child.Attribute("DockMode"));
                tabControl.DockWidth = (double)child.Attribute("DockWidth");
                tabControl.DockHeight = (double)child.Attribute("DockHeight");
                foreach (var tab in child.Elements("tab"))
                {
                    tabControl.Items.Add(new C1DockTabItem
                    {
                        Header = (string)tab.Attribute("Header"),
                        Content = loadContent && tab.Value != "" ? XamlReader.Parse(tab.Value) : null
                    });
                }
                tabControl.SelectedIndex = (int)child.Attribute("SelectedIndex");
                control.Items.Add(tabControl);
            }
        }
    }
}
