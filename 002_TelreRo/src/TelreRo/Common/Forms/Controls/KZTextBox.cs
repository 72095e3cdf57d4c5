/*
 * Text box that takes FocusColor while focused and writes StatusBarText to a status bar panel on
 * entry. For the Decimal and Float types it drops keystrokes that cannot belong to a number. When
 * validating it checks the whole text and raises ValidationFailed if that text does not parse,
 * without cancelling the focus change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TelreRo.Common.Forms.Controls
{
    public enum EnforcedDataType { Any, Decimal, Float }

    public class KZTextBox : TextBox
    {
        /// <summary>
        /// A null container is allowed, and the box is then not added to any container.
        /// </summary>
        public KZTextBox(IContainer container) { container?.Add(this); }

        public event EventHandler ValidationFailed;
        public EnforcedDataType AllowKeysType { get; set; }
        public Color FocusColor { get; set; } = Color.White;
        public Color NormalColor { get; set; } = Color.White;
        public int PanelNumber { get; set; }
        public StatusBar StatusBar { get; set; }
        public string StatusBarText { get; set; }

        /// <summary>
        /// Empty text is valid for every type. Decimal uses NumberStyles.Number, so thousands
        /// separators pass, while Float uses NumberStyles.Float, so an exponent such as 1e5 passes;
        /// both parse in the current culture.
        /// </summary>
        private bool IsValid =>
            Text.Length == 0 || AllowKeysType == EnforcedDataType.Any ||
            (AllowKeysType == EnforcedDataType.Decimal ? decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out _) : double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out _));

        protected override void OnEnter(EventArgs e)
        {
            BackColor = FocusColor;
            // With no status bar the lifted comparison is false, and a PanelNumber past the last
            // panel is skipped, so neither case throws.
            if (StatusBar?.Panels.Count > PanelNumber) StatusBar.Panels[PanelNumber].Text = StatusBarText;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            BackColor = NormalColor;
            base.OnLeave(e);
        }

        /// <summary>A Decimal or Float box takes only the keys of a number: digits, one decimal separator, a leading minus and editing keys.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // rest is the text as it will be after the selection is replaced, so typing over a
            // selected minus or separator is allowed. With "." as the separator, typing "." into
            // "12.5" with nothing selected is dropped, but with the "." selected it goes through.
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, rest = Text.Remove(SelectionStart, SelectionLength);
            e.Handled = AllowKeysType != EnforcedDataType.Any && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                !(e.KeyChar == '-' && SelectionStart == 0 && !rest.Contains("-")) && !(e.KeyChar.ToString() == separator && !rest.Contains(separator));
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            // e.Cancel is left unchanged, so focus still moves on; the owner reacts through
            // ValidationFailed.
            if (!IsValid) ValidationFailed?.Invoke(this, EventArgs.Empty);
        }
    }
}
