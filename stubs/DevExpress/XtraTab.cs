// Stand-in for DevExpress's tab control, on a plain WinForms TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A hidden page is taken out of its tab control and put back, in its place, when shown.</summary>
    public class XtraTabPage : TabPage
    {
        private TabControl owner;
        private int index;

        public bool PageVisible
        {
            get => owner == null;
            set
            {
                if (!value && owner == null && Parent is TabControl tabs)
                {
                    owner = tabs;
                    index = tabs.TabPages.IndexOf(this);
                    // Another page is selected first, so that the tab control shows it.
                    if (tabs.SelectedTab == this && tabs.TabCount > 1) tabs.SelectedIndex = index == 0 ? 1 : 0;
                    tabs.TabPages.Remove(this);
                }
                else if (value && owner != null)
                {
                    owner.TabPages.Insert(index, this);
                    owner = null;
                }
            }
        }
    }
}
