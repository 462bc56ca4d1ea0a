// Stand-in for DevExpress's WinForms controls, built on plain WinForms: the shared enums and helpers.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    /// <summary>One tooltip component that every stand-in control shows its hint through.</summary>
    internal static class ToolTips
    {
        private static readonly ToolTip Tip = new ToolTip();

        internal static void Set(Control control, string text) => Tip.SetToolTip(control, text);

        internal static string Get(Control control) => Tip.GetToolTip(control);
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>What a control's MenuManager points at.</summary>
    public interface IDXMenuManager { }
}
