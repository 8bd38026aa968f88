// Stand-in for the control library's group boxes (Infragistics.Win.Misc): UltraGroupBox,
// UltraExpandableGroupBox and its UltraExpandableGroupBoxPanel, built on GroupBox and Panel.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, None, Rectangular, VisualStudio2005PaneSeparator }

    /// <summary>A group box holding the filter controls.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public bool SupportThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A captioned group box whose content sits in an UltraExpandableGroupBoxPanel.</summary>
    public class UltraExpandableGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public bool SupportThemes { get; set; }
        /// <summary>The designer's expanded size; the box is always shown expanded.</summary>
        public Size ExpandedSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraExpandableGroupBoxPanel : Panel
    {
    }
}
