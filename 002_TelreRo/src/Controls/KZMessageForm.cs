/*
 * A message dialog built on ThreePanelFormBase. Each constructor builds the designer layout first
 * and then assigns DialogType, whose setter restyles the inherited border and header and picks the
 * header icon. The text properties forward to the body label, the header control and the form
 * title. ResultType relabels the two inherited buttons and sets the result each one returns. The
 * help button stays hidden until ShowHelpButton is set, and clicking it raises HelpRequested.
 */
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Properties;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Represents a form used for displaying information, alert, or warning messages to the user.
    /// </summary>

    public partial class KZMessageForm : ThreePanelFormBase
    {
        /// <summary>
        /// Represents the type of dialog.
        /// </summary>
        private KZDialogType dialogType;

        /// <summary>
        /// Represents whether the help button is whown/hidden.
        /// </summary>
        private bool showHelpButton;

        /// <summary>
        /// Initialize KZMessageForm.
        /// </summary>
        /// <param name="MessageType">dialog type</param>

        public KZMessageForm(KZDialogType MessageType)

        {
            // This must run before DialogType is set, because the designer code sets the header
            // image to null and would otherwise erase the icon chosen by the setter.
            InitializeComponent();
            this.DialogType = MessageType;
        }

        /// <summary>
        /// Initializes KZMessageForm.
        /// </summary>
        public KZMessageForm()
        {
            InitializeComponent();
            // Without an argument the dialog is styled as CriticalWarning.
            this.DialogType = KZDialogType.CriticalWarning;
        }

        /// <summary>
        /// Set the type of the dialog.
        /// </summary>
        public KZDialogType DialogType
        {
            get
            {
                return this.dialogType;
            }

            set
            {
                this.dialogType = value;
                // Each case writes only the properties it names. Colors set by an earlier
                // CriticalWarning therefore remain when Information or InformationAlert is
                // assigned later. A value outside these three cases is stored but changes no
                // styling.
                switch (value)
                {
                    case KZDialogType.Information:
                        this.StateCommon.Border.Width = 2;
                        this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.kryptonHeader1.Values.Image = Resources.messagebox_info32;
                        break;
                    case KZDialogType.InformationAlert:
                        this.StateCommon.Border.Width = 2;
                        this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.kryptonHeader1.Values.Image = Resources.messagebox_alert32;
                        break;
                    case KZDialogType.CriticalWarning:
                        // Applies a Firebrick border on all sides and a Red-to-Firebrick header
                        // gradient with white header text.
                        this.StateCommon.Border.Color1 = System.Drawing.Color.Firebrick;
                        this.StateCommon.Border.Color2 = System.Drawing.Color.Firebrick;
                        this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
                        this.StateCommon.Border.Width = 2;
                        this.StateCommon.Header.Back.Color1 = System.Drawing.Color.Red;
                        this.StateCommon.Header.Back.Color2 = System.Drawing.Color.Firebrick;
                        this.StateCommon.Header.Content.ShortText.Color1 = System.Drawing.Color.White;
                        this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.kryptonHeader1.Values.Image = Resources.messagebox_warning32;
                        break;
                }
            }
        }

        /// <summary>
        /// The text showed in the body.
        /// </summary>
        public string HeaderText
        {
            get
            {
                return this.kzLabelText.Text;
            }

            set
            {
                // Despite the property's name, this writes the body label that fills panelMiddle,
                // not the header.
                this.kzLabelText.Text = value;
            }
        }

        /// <summary>
        /// The text showed in the header.
        /// </summary>
        public string HeaderSummaryText
        {
            get
            {
                return this.kryptonHeader1.Text;
            }

            set
            {
                // The summary text goes to the header control inherited from the base form.
                this.kryptonHeader1.Text = value;
            }
        }

        /// <summary>
        /// The text showed in the title.
        /// </summary>
        public string Caption
        {
            get
            {
                return this.Text;
            }

            set
            {
                // Maps directly to the form's Text, which appears in the title bar.
                this.Text = value;
            }
        }

        /// <summary>
        /// Set the type of the result in the dialog.
        /// </summary>
        public KZDialogResultType ResultType
        {
            set
            {
                // The property is write-only, and each assignment adjusts the existing buttons
                // without resetting earlier changes.
                switch (value)
                {
                    case KZDialogResultType.OkCancel:
                        this.buttonCancel.Text = "Cancel";
                        this.buttonOk.Text = "Ok";
                        // On a modal dialog, a button's DialogResult closes the form and returns
                        // that value from ShowDialog.
                        this.buttonOk.DialogResult = DialogResult.OK;
                        this.buttonCancel.DialogResult = DialogResult.Cancel;
                        break;
                    case KZDialogResultType.YesNo:
                        this.buttonCancel.Text = "No";
                        this.buttonOk.Text = "Yes";
                        this.buttonOk.DialogResult = DialogResult.Yes;
                        this.buttonCancel.DialogResult = DialogResult.No;
                        break;
                    // This case leaves the Ok button's DialogResult as it was before. Because it
                    // hides Cancel and never shows it again, a later switch to YesNo leaves Cancel
                    // hidden.
                    case KZDialogResultType.OkOnly:
                        this.buttonOk.Text = "Ok";
                        this.buttonCancel.Visible = false;
                        // Moves Ok into Cancel's slot so the single button sits where Cancel was.
                        // For example, Ok moves from (8, 14) to Cancel's location.
                        this.buttonOk.Location = this.buttonCancel.Location;
                        break;
                }
            }
        }

        /// <summary>
        /// Show/hide help button.
        /// </summary>
        public bool ShowHelpButton
        {
            get
            {
                return this.showHelpButton;
            }

            set
            {
                this.showHelpButton = value;
                // The field keeps the assigned value, so the getter does not depend on Visible,
                // which reads false while the form itself is not shown.
                this.kryptonButtonHelp.Visible = value;
            }
        }

        /// <summary>
        /// Raises the help requested event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void kryptonButtonHelp_Click(object sender, System.EventArgs e)
        {
            // MousePosition is in screen coordinates. Subscribers to HelpRequested receive that
            // point in the event arguments.
            this.OnHelpRequested(new HelpEventArgs(MousePosition));
        }
    }
}
