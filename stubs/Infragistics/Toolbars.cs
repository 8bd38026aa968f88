// Stand-in for the control library's toolbars (Infragistics.Win.UltraWinToolbars): UltraToolbarsManager,
// UltraToolbar, ButtonTool and UltraToolbarsDockArea, built on FlowLayoutPanel and Button. The dock
// area shows one button per tool of each toolbar docked there; a button's text, visibility and
// enabled state follow the root tool's SharedProps live, and a click raises ToolClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Adding tools to the manager or to a docked toolbar raises the manager's Changed with true,
    /// and each dock area naming that manager then disposes its buttons and rebuilds them from the
    /// toolbars whose DockedPosition matches its own. Each root tool's SharedProps are hooked once,
    /// through the watched set, so a later Caption, Visible or Enabled change raises Changed with
    /// false and only refreshes the existing buttons. A button takes its props from the root tool
    /// whose key matches its instance's key, ignoring case, or else from the instance itself.
    /// Toolbars, tools and the dock area's ToolbarsManager may be set in any order, since each step
    /// rebuilds.
    /// </summary>
    public enum DockedPosition { Top, Bottom, Left, Right, Floating }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005 }
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, ImageAndText }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    /// <summary>The properties a tool shares with all its instances on toolbars.</summary>
    public class SharedProps
    {
        private string caption = "";
        private bool visible = true, enabled = true;
        internal event EventHandler Changed;

        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public ToolDisplayStyle DisplayStyle { get; set; }
        /// <summary>Stored only; the stand-in does not bind shortcut keys.</summary>
        public Shortcut Shortcut { get; set; }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>The properties of one tool instance on one toolbar.</summary>
    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        private readonly SharedProps sharedProps = new SharedProps();
        private readonly InstanceProps instanceProps = new InstanceProps();

        protected ToolBase(string key) { Key = key; }
        public string Key { get; private set; }
        public SharedProps SharedProps { get { return sharedProps; } }
        public InstanceProps InstanceProps { get { return instanceProps; } }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();
        internal event EventHandler Changed;

        public int Count { get { return tools.Count; } }
        public ToolBase this[int index] { get { return tools[index]; } }

        /// <summary>The tool with this key (not case-sensitive); throws if there is none.</summary>
        public ToolBase this[string key]
        {
            get
            {
                var tool = Find(key);
                if (tool == null) throw new KeyNotFoundException("No tool with key '" + key + "'.");
                return tool;
            }
        }

        public bool Exists(string key) { return Find(key) != null; }

        internal ToolBase Find(string key)
        {
            return tools.Find(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public void Add(ToolBase tool) { AddRange(new[] { tool }); }

        public void AddRange(ToolBase[] range)
        {
            tools.AddRange(range);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public IEnumerator<ToolBase> GetEnumerator() { return tools.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return tools.GetEnumerator(); }
    }

    public class UltraToolbar
    {
        private readonly ToolsCollection tools = new ToolsCollection();

        public UltraToolbar(string key) { Key = key; Text = key; DockedPosition = DockedPosition.Top; }
        public string Key { get; private set; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public DockedPosition DockedPosition { get; set; }
        /// <summary>The tool instances shown on this toolbar, in order.</summary>
        public ToolsCollection Tools { get { return tools; } }
    }

    public class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();
        private readonly UltraToolbarsManager manager;

        internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }
        public int Count { get { return toolbars.Count; } }
        public UltraToolbar this[int index] { get { return toolbars[index]; } }

        public void AddRange(UltraToolbar[] range)
        {
            foreach (var toolbar in range)
            {
                toolbars.Add(toolbar);
                toolbar.Tools.Changed += delegate { manager.OnChanged(true); };
            }
            manager.OnChanged(true);
        }

        public IEnumerator<UltraToolbar> GetEnumerator() { return toolbars.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return toolbars.GetEnumerator(); }
    }

    /// <summary>
    /// Holds the root tools (Tools, with the SharedProps that count) and the toolbars (which hold
    /// tool instances by key); the dock areas that name it show them.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly ToolsCollection tools = new ToolsCollection();
        private readonly ToolbarsCollection toolbars;

        /// <summary>Raised with true when tools or toolbars were added, false when props changed.</summary>
        internal event Action<bool> Changed;
        public event ToolClickEventHandler ToolClick;

        public UltraToolbarsManager() { toolbars = new ToolbarsCollection(this); tools.Changed += OnToolsAdded; }
        public UltraToolbarsManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public ToolsCollection Tools { get { return tools; } }
        public ToolbarsCollection Toolbars { get { return toolbars; } }
        public Control DockWithinContainer { get; set; }
        public int DesignerFlags { get; set; }
        public bool LockToolbars { get; set; }
        public bool MdiMergeable { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public ToolbarStyle Style { get; set; }

        private readonly HashSet<ToolBase> watched = new HashSet<ToolBase>();

        private void OnToolsAdded(object sender, EventArgs e)
        {
            foreach (var tool in tools)
                if (watched.Add(tool))
                    tool.SharedProps.Changed += delegate { OnChanged(false); };
            OnChanged(true);
        }

        internal void OnChanged(bool structure) { if (Changed != null) Changed(structure); }

        /// <summary>The SharedProps that govern a toolbar instance: its root tool's, else its own.</summary>
        internal SharedProps PropsFor(ToolBase instance)
        {
            var root = tools.Find(instance.Key);
            return (root ?? instance).SharedProps;
        }

        internal void RaiseToolClick(ToolBase tool)
        {
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A strip docked on one side of the form showing the toolbars docked there as buttons.</summary>
    public class UltraToolbarsDockArea : FlowLayoutPanel
    {
        private UltraToolbarsManager manager;
        private DockedPosition dockedPosition;
        private readonly List<KeyValuePair<Button, ToolBase>> buttons = new List<KeyValuePair<Button, ToolBase>>();

        public UltraToolbarsDockArea() { WrapContents = false; Padding = new Padding(1); DockedPosition = DockedPosition.Top; }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left
                     : value == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
                FlowDirection = value == DockedPosition.Left || value == DockedPosition.Right ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                Rebuild();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                if (manager != null) manager.Changed -= OnManagerChanged;
                manager = value;
                if (manager != null) manager.Changed += OnManagerChanged;
                Rebuild();
            }
        }

        private void OnManagerChanged(bool structure)
        {
            if (structure) Rebuild(); else UpdateButtons();
        }

        private void Rebuild()
        {
            foreach (var pair in buttons) { Controls.Remove(pair.Key); pair.Key.Dispose(); }
            buttons.Clear();
            if (manager == null) return;
            foreach (var toolbar in manager.Toolbars)
            {
                if (toolbar.DockedPosition != dockedPosition) continue;
                foreach (var tool in toolbar.Tools)
                {
                    var button = new Button { Name = tool.Key, Height = 26, FlatStyle = FlatStyle.Flat, UseMnemonic = true };
                    button.FlatAppearance.BorderSize = 0;
                    button.Margin = new Padding(tool.InstanceProps.IsFirstInGroup && buttons.Count > 0 ? 4 : 0, 0, 0, 0);
                    ToolBase clicked = tool;
                    button.Click += delegate { manager.RaiseToolClick(clicked); };
                    buttons.Add(new KeyValuePair<Button, ToolBase>(button, tool));
                    Controls.Add(button);
                }
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            foreach (var pair in buttons)
            {
                var props = manager.PropsFor(pair.Value);
                var button = pair.Key;
                button.Text = props.Caption;
                button.Width = TextRenderer.MeasureText(props.Caption ?? "", button.Font).Width + 16;
                button.Visible = props.Visible;
                button.Enabled = props.Enabled;
            }
        }
    }
}
