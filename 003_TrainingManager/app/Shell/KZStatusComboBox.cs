/*
 * Owner-draws a status drop-down. Once LoadColors turns on owner drawing, each item is painted as
 * a coloured square followed by its text, with the colour picked by exact, case-sensitive matching
 * of the item's display text.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelreRo.Common.Forms.Controls;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>A status combo that draws a coloured square before each status: green done/active, red failed/inactive, yellow the rest.</summary>
    public class KZStatusComboBox : KZComboBox
    {
        public string PickListValueFieldName { get; set; } = "DisplayText";

        public void LoadColors()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            // Removing the handler first keeps a second LoadColors call from drawing each item
            // twice.
            DrawItem -= DrawStatusItem;
            DrawItem += DrawStatusItem;
        }

        public void DisplayOverlay() => Invalidate();

        private void DrawStatusItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, such as an empty selection; then only the
            // background is painted.
            if (e.Index < 0) return;
            string text = GetItemText(Items[e.Index]);
            Color color = text is "Completed" or "Active" or "Exempt" ? Color.Green : text is "Failed" or "Inactive" or "Cancelled" or "No Show" ? Color.Red : Color.Gold;
            using (var brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Height - 4, e.Bounds.Height - 4);
            TextRenderer.DrawText(e.Graphics, text, e.Font, new Point(e.Bounds.Left + e.Bounds.Height + 2, e.Bounds.Top), e.ForeColor);
        }
    }
}
