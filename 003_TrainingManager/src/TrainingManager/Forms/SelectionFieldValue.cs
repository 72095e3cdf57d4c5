/*
 * Dialog that edits one selection field value (at most 50 characters) through
 * SelectionFieldValueText; Enter presses OK and Escape presses Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;

using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
	public partial class SelectionFieldValue : TwoPanelFormBase
	{
		public SelectionFieldValue()
        {
            InitializeComponent();
		}

		public SelectionFieldValue(string selectionValue)
		{
			InitializeComponent();
			// This must come after InitializeComponent, which creates the text box that the setter
			// writes to.
			this.SelectionFieldValueText = selectionValue;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SelectionFieldValueText
		{
			get
			{
				return this.textBoxSelectionFieldValue.Text;
			}
			set
			{
				this.textBoxSelectionFieldValue.Text = value;
			}
		}

		private void SelectionFieldValue_Load(object sender, EventArgs e)
		{
			// Gives the text box focus so typing starts immediately.
			this.textBoxSelectionFieldValue.Select();
		}
	}
}
