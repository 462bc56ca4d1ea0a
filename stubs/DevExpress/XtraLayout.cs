// Stand-in for DevExpress's layout control: each item shows its caption beside its control,
// at the item's place, on a plain WinForms Panel.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        public bool TextVisible { get; set; }
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        private const int Margin = 10;

        public LayoutControlGroup Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit() { }

        /// <summary>Places every item's caption and control once the designer has set them all, with room for an error icon.</summary>
        public void EndInit()
        {
            foreach (var item in Root.Items)
            {
                if (!(item is LayoutControlItem lci) || lci.Control == null) continue;

                var x = lci.Location.X + Margin;
                var y = lci.Location.Y + Margin;
                var caption = new Label { Text = lci.Text, Location = new Point(x, y + 3), Size = new Size(lci.TextSize.Width, lci.Size.Height - 4) };
                Controls.Add(caption);
                lci.Control.SetBounds(x + lci.TextSize.Width + 4, y, lci.Size.Width - lci.TextSize.Width - 24, lci.Size.Height - 4);
            }
        }
    }
}
