/*
 * Lets the user pick a report from the database list and edit its custom header, footer, logo and
 * page-break settings, saving each change straight to that report's row. LoadData must run first,
 * because it creates the shared reports object that every handler re-queries by the selected
 * report name. The headersLoaded, footersLoaded and reportSelected flags stop the combo handlers
 * from writing back while lists are rebound or a report's stored values are copied into the
 * controls.
 */
using System;
using System.Windows.Forms;
using Krypton.Toolkit;
using MyGeneration.dOOdads;
using TelreRo.Common.BLL;
using TelreRo.Common.DAL;

namespace TelreRo.Common.Forms.Controls;

public class ReportOptions : UserControl
{
	/// <summary>
	/// False while LoadHeaders rebinds the header combo, so selection changes during binding save
	/// nothing.
	/// </summary>
	private bool headersLoaded;

	/// <summary>
	/// Plays the same role as headersLoaded, for the footer combo and LoadFooters.
	/// </summary>
	private bool footersLoaded;

	/// <summary>
	/// False until LoadData finishes, and false while the list handler copies a report's stored
	/// header and footer into the combos; the combo handlers save only when it is true.
	/// </summary>
	private bool reportSelected;

	/// <summary>
	/// Shared data object created by LoadData; each handler resets its where clause and reloads it,
	/// so its current row is whatever the last query returned.
	/// </summary>
	private Reports reports;

	/// <summary>
	/// Row filter for the report list; set it before LoadData, because only LoadReportList reads
	/// it.
	/// </summary>
	private string reportFilter;

	private System.ComponentModel.IContainer components;

	private KryptonListBox kryptonListBoxReports;

	private KryptonGroupBox kryptonGroupBox1;

	private KryptonCheckBox kryptonCheckBoxPageBreak;

	private KryptonButton kryptonButtonNewFooter;

	private KryptonButton kryptonButtonNewHeader;

	private KryptonButton kryptonButtonEditFooter;

	private KryptonButton kryptonButtonEditHeader;

	private KryptonWrapLabel kryptonWrapLabel2;

	private KryptonWrapLabel kryptonWrapLabel1;

	private KryptonComboBox kryptonComboBoxFooters;

	private KryptonComboBox kryptonComboBoxHeaders;

	private KryptonLabel kryptonLabel1;

	private KryptonPanel kryptonPanel1;

	private KryptonCheckBox kryptonCheckBoxShowLogo;

	public bool ShowLogo
	{
		get
		{
			return kryptonCheckBoxShowLogo.Checked;
		}
		set
		{
			kryptonCheckBoxShowLogo.Checked = value;
		}
	}

	public string SelectedReportName
	{
		get
		{
			if (kryptonListBoxReports.SelectedValue == null)
			{
				return string.Empty;
			}
			return kryptonListBoxReports.SelectedValue.ToString();
		}
		set
		{
			kryptonListBoxReports.SelectedValue = value;
		}
	}

	public string SelectedHeader
	{
		get
		{
			if (kryptonComboBoxHeaders.SelectedValue == null)
			{
				return string.Empty;
			}
			return kryptonComboBoxHeaders.SelectedValue.ToString();
		}
		set
		{
			kryptonComboBoxHeaders.SelectedValue = value;
		}
	}

	public string SelectedFooter
	{
		get
		{
			if (kryptonComboBoxFooters.SelectedValue == null)
			{
				return string.Empty;
			}
			return kryptonComboBoxFooters.SelectedValue.ToString();
		}
		set
		{
			kryptonComboBoxFooters.SelectedValue = value;
		}
	}

	public string ReportFilter
	{
		get
		{
			return reportFilter;
		}
		set
		{
			reportFilter = value;
		}
	}

	public ReportOptions()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Footers and headers are bound before the report list, so the selection made while binding
	/// the list can pick values that already exist in both combos.
	/// </summary>
	public void LoadData(string ReportName)
	{
		reports = new Reports(TelreRoDatabase.ConnectionString);
		LoadFooters();
		LoadHeaders();
		LoadReportList(ReportName);
		reportSelected = true;
	}

	/// <summary>
	/// Reloads every report row, then filters and sorts by name; binding the list and selecting
	/// ReportName raise the list's selection handler, which fills the option controls.
	/// </summary>
	private void LoadReportList(string ReportName)
	{
		reports.Where.WhereClauseReset();
		reports.LoadAll();
		reports.Filter = ReportFilter;
		reports.Sort = "REPORTNAME";
		kryptonListBoxReports.DisplayMember = "REPORTNAME";
		kryptonListBoxReports.ValueMember = "REPORTNAME";
		kryptonListBoxReports.DataSource = reports.DefaultView;
		kryptonListBoxReports.SelectedValue = ReportName;
	}

	/// <summary>
	/// Uses its own Reports instance, not the field, to load the distinct HEADER values in
	/// ascending order; the flag is cleared first so the combo's handler does not save while the
	/// data source changes.
	/// </summary>
	private void LoadHeaders()
	{
		headersLoaded = false;
		Reports reports = new Reports(TelreRoDatabase.ConnectionString);
		reports.Query.AddResultColumn("HEADER");
		reports.Query.AddOrderBy("HEADER", WhereParameter.Dir.ASC);
		reports.Query.Distinct = true;
		reports.Query.Load();
		kryptonComboBoxHeaders.DisplayMember = "HEADER";
		kryptonComboBoxHeaders.ValueMember = "HEADER";
		kryptonComboBoxHeaders.DataSource = reports.DefaultView.Table;
		headersLoaded = true;
	}

	private void LoadFooters()
	{
		footersLoaded = false;
		Reports reports = new Reports(TelreRoDatabase.ConnectionString);
		reports.Query.AddResultColumn("FOOTER");
		reports.Query.AddOrderBy("FOOTER", WhereParameter.Dir.ASC);
		reports.Query.Distinct = true;
		reports.Query.Load();
		kryptonComboBoxFooters.DisplayMember = "FOOTER";
		kryptonComboBoxFooters.ValueMember = "FOOTER";
		kryptonComboBoxFooters.DataSource = reports.DefaultView.Table;
		footersLoaded = true;
	}

	/// <summary>
	/// Renames a header everywhere: every row whose HEADER equals the current combo text gets the
	/// edited text, then the list reloads and the new text is selected. The RowCount check is
	/// needed because a do-while body runs once before MoveNext is tested.
	/// </summary>
	private void kryptonButtonEditHeader_Click(object sender, EventArgs e)
	{
		EditText editText = new EditText();
		editText.LabelText = "Edit Header:";
		editText.ValueText = kryptonComboBoxHeaders.Text;
		if (editText.ShowDialog() == DialogResult.OK)
		{
			reports.Where.WhereClauseReset();
			reports.Where.HEADER.Value = kryptonComboBoxHeaders.Text;
			reports.Where.HEADER.Operator = WhereParameter.Operand.Equal;
			reports.Query.Load();
			if (reports.RowCount > 0)
			{
				do
				{
					reports.HEADER = editText.ValueText;
				}
				while (reports.MoveNext());
				reports.Save();
			}
			LoadHeaders();
			kryptonComboBoxHeaders.SelectedValue = editText.ValueText;
		}
	}

	private void kryptonButtonEditFooter_Click(object sender, EventArgs e)
	{
		EditText editText = new EditText();
		editText.LabelText = "Edit Footer:";
		editText.ValueText = kryptonComboBoxFooters.Text;
		if (editText.ShowDialog() == DialogResult.OK)
		{
			reports.Where.WhereClauseReset();
			reports.Where.FOOTER.Value = kryptonComboBoxFooters.Text;
			reports.Where.FOOTER.Operator = WhereParameter.Operand.Equal;
			reports.Query.Load();
			if (reports.RowCount > 0)
			{
				do
				{
					reports.FOOTER = editText.ValueText;
				}
				while (reports.MoveNext());
				reports.Save();
			}
			LoadFooters();
			kryptonComboBoxFooters.SelectedValue = editText.ValueText;
		}
	}

	/// <summary>
	/// Gives the new header only to the selected report, and only when exactly one row has that
	/// name; reloading makes the new text a list item so it can be selected.
	/// </summary>
	private void kryptonButtonNewHeader_Click(object sender, EventArgs e)
	{
		EditText editText = new EditText();
		editText.LabelText = "New Header:";
		if (editText.ShowDialog() == DialogResult.OK)
		{
			reports.Where.WhereClauseReset();
			reports.Where.REPORTNAME.Value = kryptonListBoxReports.SelectedValue;
			reports.Where.REPORTNAME.Operator = WhereParameter.Operand.Equal;
			reports.Query.Load();
			if (reports.RowCount == 1)
			{
				reports.HEADER = editText.ValueText;
				reports.Save();
			}
			LoadHeaders();
			kryptonComboBoxHeaders.SelectedValue = editText.ValueText;
		}
	}

	private void kryptonButtonNewFooter_Click(object sender, EventArgs e)
	{
		EditText editText = new EditText();
		editText.LabelText = "New Footer:";
		if (editText.ShowDialog() == DialogResult.OK)
		{
			reports.Where.WhereClauseReset();
			reports.Where.REPORTNAME.Value = kryptonListBoxReports.SelectedValue;
			reports.Where.REPORTNAME.Operator = WhereParameter.Operand.Equal;
			reports.Query.Load();
			if (reports.RowCount == 1)
			{
				reports.FOOTER = editText.ValueText;
				reports.Save();
			}
			LoadFooters();
			kryptonComboBoxFooters.SelectedValue = editText.ValueText;
		}
	}

	/// <summary>
	/// Loads the chosen report and shows its stored values, with reportSelected cleared meanwhile
	/// so the combo handlers skip saving. SHOWLOGO and PAGEBREAK are numbers, so any nonzero value
	/// shows as checked.
	/// </summary>
	private void kryptonListBoxReports_SelectedIndexChanged(object sender, EventArgs e)
	{
		reports.Where.WhereClauseReset();
		reports.Where.REPORTNAME.Value = kryptonListBoxReports.SelectedValue;
		reports.Where.REPORTNAME.Operator = WhereParameter.Operand.Equal;
		reports.Query.Load();
		if (reports.RowCount > 0)
		{
			reportSelected = false;
			kryptonComboBoxHeaders.SelectedValue = reports.HEADER;
			kryptonComboBoxFooters.SelectedValue = reports.FOOTER;
			kryptonCheckBoxShowLogo.Checked = Convert.ToBoolean(reports.SHOWLOGO);
			kryptonCheckBoxPageBreak.Checked = Convert.ToBoolean(reports.PAGEBREAK);
			reportSelected = true;
		}
	}

	/// <summary>
	/// Saves the chosen header to the selected report, but only once loading and value copying are
	/// done.
	/// </summary>
	private void kryptonComboBoxHeaders_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!headersLoaded || !reportSelected)
		{
			return;
		}
		reports.Where.WhereClauseReset();
		reports.Where.REPORTNAME.Value = kryptonListBoxReports.SelectedValue;
		reports.Where.REPORTNAME.Operator = WhereParameter.Operand.Equal;
		reports.Query.Load();
		if (reports.RowCount > 0)
		{
			reports.HEADER = SelectedHeader;
			reports.Save();
		}
	}

	private void kryptonComboBoxFooters_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!footersLoaded || !reportSelected)
		{
			return;
		}
		reports.Where.WhereClauseReset();
		reports.Where.REPORTNAME.Value = kryptonListBoxReports.SelectedValue;
		reports.Where.REPORTNAME.Operator = WhereParameter.Operand.Equal;
		reports.Query.Load();
		if (reports.RowCount > 0)
		{
			reports.FOOTER = SelectedFooter;
			reports.Save();
		}
	}

	/// <summary>
	/// Stores the box as 1 or 0; it has no flag check, so it also saves when the list handler sets
	/// the box.
	/// </summary>
	private void kryptonCheckBoxShowLogo_CheckedChanged(object sender, EventArgs e)
	{
		reports.Where.WhereClauseReset();
		reports.Where.REPORTNAME.Value = kryptonListBoxReports.SelectedValue;
		reports.Where.REPORTNAME.Operator = WhereParameter.Operand.Equal;
		reports.Query.Load();
		if (reports.RowCount > 0)
		{
			reports.SHOWLOGO = Convert.ToInt16(kryptonCheckBoxShowLogo.Checked);
			reports.Save();
		}
	}

	/// <summary>
	/// Works like the logo handler, for PAGEBREAK; the box is hidden, so it changes only when code
	/// sets it.
	/// </summary>
	private void kryptonCheckBoxPageBreak_CheckedChanged(object sender, EventArgs e)
	{
		reports.Where.WhereClauseReset();
		reports.Where.REPORTNAME.Value = kryptonListBoxReports.SelectedValue;
		reports.Where.REPORTNAME.Operator = WhereParameter.Operand.Equal;
		reports.Query.Load();
		if (reports.RowCount > 0)
		{
			reports.PAGEBREAK = Convert.ToInt16(kryptonCheckBoxPageBreak.Checked);
			reports.Save();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and places the controls and hooks up each event handler; layout stays suspended
	/// until all of them are added.
	/// </summary>
	private void InitializeComponent()
	{
		this.kryptonListBoxReports = new KryptonListBox();
		this.kryptonGroupBox1 = new KryptonGroupBox();
		this.kryptonComboBoxFooters = new KryptonComboBox();
		this.kryptonComboBoxHeaders = new KryptonComboBox();
		this.kryptonCheckBoxPageBreak = new KryptonCheckBox();
		this.kryptonButtonNewFooter = new KryptonButton();
		this.kryptonButtonNewHeader = new KryptonButton();
		this.kryptonButtonEditFooter = new KryptonButton();
		this.kryptonButtonEditHeader = new KryptonButton();
		this.kryptonWrapLabel2 = new KryptonWrapLabel();
		this.kryptonWrapLabel1 = new KryptonWrapLabel();
		this.kryptonLabel1 = new KryptonLabel();
		this.kryptonPanel1 = new KryptonPanel();
		this.kryptonCheckBoxShowLogo = new KryptonCheckBox();
		((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
		this.kryptonGroupBox1.Panel.SuspendLayout();
		this.kryptonGroupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxFooters)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxHeaders)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
		this.kryptonPanel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// kryptonListBoxReports
		// 
		this.kryptonListBoxReports.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
		this.kryptonListBoxReports.Location = new System.Drawing.Point(5, 25);
		this.kryptonListBoxReports.Name = "kryptonListBoxReports";
		this.kryptonListBoxReports.Size = new System.Drawing.Size(210, 233);
		this.kryptonListBoxReports.StateTracking.Item.Back.Color1 = System.Drawing.Color.Transparent;
		this.kryptonListBoxReports.StateTracking.Item.Back.Color2 = System.Drawing.Color.Transparent;
		this.kryptonListBoxReports.TabIndex = 4;
		this.kryptonListBoxReports.SelectedIndexChanged += new EventHandler(this.kryptonListBoxReports_SelectedIndexChanged);
		// 
		// kryptonGroupBox1
		// 
		this.kryptonGroupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
		this.kryptonGroupBox1.Location = new System.Drawing.Point(221, 8);
		this.kryptonGroupBox1.Name = "kryptonGroupBox1";
		// 
		// kryptonGroupBox1.Panel
		// 
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonCheckBoxShowLogo);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonComboBoxFooters);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonComboBoxHeaders);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonCheckBoxPageBreak);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonButtonNewFooter);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonButtonNewHeader);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonButtonEditFooter);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonButtonEditHeader);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel2);
		this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel1);
		this.kryptonGroupBox1.Size = new System.Drawing.Size(327, 251);
		this.kryptonGroupBox1.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
		this.kryptonGroupBox1.TabIndex = 5;
		this.kryptonGroupBox1.Text = "Options";
		this.kryptonGroupBox1.Values.Heading = "Options";
		// 
		// kryptonComboBoxFooters
		// 
		this.kryptonComboBoxFooters.DropDownStyle = ComboBoxStyle.DropDownList;
		this.kryptonComboBoxFooters.DropDownWidth = 121;
		this.kryptonComboBoxFooters.Location = new System.Drawing.Point(9, 83);
		this.kryptonComboBoxFooters.Name = "kryptonComboBoxFooters";
		this.kryptonComboBoxFooters.Size = new System.Drawing.Size(209, 20);
		this.kryptonComboBoxFooters.TabIndex = 1;
		this.kryptonComboBoxFooters.SelectedIndexChanged += new EventHandler(this.kryptonComboBoxFooters_SelectedIndexChanged);
		// 
		// kryptonComboBoxHeaders
		// 
		this.kryptonComboBoxHeaders.DropDownStyle = ComboBoxStyle.DropDownList;
		this.kryptonComboBoxHeaders.DropDownWidth = 154;
		this.kryptonComboBoxHeaders.Location = new System.Drawing.Point(9, 30);
		this.kryptonComboBoxHeaders.Name = "kryptonComboBoxHeaders";
		this.kryptonComboBoxHeaders.Size = new System.Drawing.Size(209, 20);
		this.kryptonComboBoxHeaders.TabIndex = 0;
		this.kryptonComboBoxHeaders.SelectedIndexChanged += new EventHandler(this.kryptonComboBoxHeaders_SelectedIndexChanged);
		// 
		// kryptonCheckBoxPageBreak
		// 
		this.kryptonCheckBoxPageBreak.LabelStyle = (LabelStyle)1;
		this.kryptonCheckBoxPageBreak.Location = new System.Drawing.Point(9, 162);
		this.kryptonCheckBoxPageBreak.Name = "kryptonCheckBoxPageBreak";
		this.kryptonCheckBoxPageBreak.Size = new System.Drawing.Size(227, 16);
		this.kryptonCheckBoxPageBreak.TabIndex = 11;
		this.kryptonCheckBoxPageBreak.Text = "Place page break between report groups ";
		this.kryptonCheckBoxPageBreak.Values.Text = "Place page break between report groups ";
		this.kryptonCheckBoxPageBreak.Visible = false;
		this.kryptonCheckBoxPageBreak.CheckedChanged += new EventHandler(this.kryptonCheckBoxPageBreak_CheckedChanged);
		// 
		// kryptonButtonNewFooter
		// 
		this.kryptonButtonNewFooter.AutoSize = true;
		this.kryptonButtonNewFooter.Location = new System.Drawing.Point(272, 83);
		this.kryptonButtonNewFooter.Name = "kryptonButtonNewFooter";
		this.kryptonButtonNewFooter.Size = new System.Drawing.Size(40, 20);
		this.kryptonButtonNewFooter.TabIndex = 8;
		this.kryptonButtonNewFooter.Values.Text = "New";
		this.kryptonButtonNewFooter.Click += new EventHandler(this.kryptonButtonNewFooter_Click);
		// 
		// kryptonButtonNewHeader
		// 
		this.kryptonButtonNewHeader.AutoSize = true;
		this.kryptonButtonNewHeader.Location = new System.Drawing.Point(272, 30);
		this.kryptonButtonNewHeader.Name = "kryptonButtonNewHeader";
		this.kryptonButtonNewHeader.Size = new System.Drawing.Size(40, 20);
		this.kryptonButtonNewHeader.TabIndex = 7;
		this.kryptonButtonNewHeader.Values.Text = "New";
		this.kryptonButtonNewHeader.Click += new EventHandler(this.kryptonButtonNewHeader_Click);
		// 
		// kryptonButtonEditFooter
		// 
		this.kryptonButtonEditFooter.AutoSize = true;
		this.kryptonButtonEditFooter.Location = new System.Drawing.Point(224, 83);
		this.kryptonButtonEditFooter.Name = "kryptonButtonEditFooter";
		this.kryptonButtonEditFooter.Size = new System.Drawing.Size(40, 20);
		this.kryptonButtonEditFooter.TabIndex = 6;
		this.kryptonButtonEditFooter.Values.Text = "Edit";
		this.kryptonButtonEditFooter.Click += new EventHandler(this.kryptonButtonEditFooter_Click);
		// 
		// kryptonButtonEditHeader
		// 
		this.kryptonButtonEditHeader.AutoSize = true;
		this.kryptonButtonEditHeader.Location = new System.Drawing.Point(224, 30);
		this.kryptonButtonEditHeader.Name = "kryptonButtonEditHeader";
		this.kryptonButtonEditHeader.Size = new System.Drawing.Size(40, 20);
		this.kryptonButtonEditHeader.TabIndex = 5;
		this.kryptonButtonEditHeader.Values.Text = "Edit";
		this.kryptonButtonEditHeader.Click += new EventHandler(this.kryptonButtonEditHeader_Click);
		// 
		// kryptonWrapLabel2
		// 
		this.kryptonWrapLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		this.kryptonWrapLabel2.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
		this.kryptonWrapLabel2.Location = new System.Drawing.Point(9, 67);
		this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
		this.kryptonWrapLabel2.Size = new System.Drawing.Size(78, 13);
		this.kryptonWrapLabel2.Text = "Custom Footer:";
		// 
		// kryptonWrapLabel1
		// 
		this.kryptonWrapLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
		this.kryptonWrapLabel1.Location = new System.Drawing.Point(9, 14);
		this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
		this.kryptonWrapLabel1.Size = new System.Drawing.Size(83, 13);
		this.kryptonWrapLabel1.Text = "Custom Header:";
		// 
		// kryptonLabel1
		// 
		this.kryptonLabel1.Location = new System.Drawing.Point(2, 4);
		this.kryptonLabel1.Name = "kryptonLabel1";
		this.kryptonLabel1.Size = new System.Drawing.Size(87, 16);
		this.kryptonLabel1.TabIndex = 6;
		this.kryptonLabel1.Values.Text = "Select a report:";
		// 
		// kryptonPanel1
		// 
		this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
		this.kryptonPanel1.Controls.Add(this.kryptonGroupBox1);
		this.kryptonPanel1.Controls.Add(this.kryptonListBoxReports);
		this.kryptonPanel1.Dock = DockStyle.Fill;
		this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
		this.kryptonPanel1.Name = "kryptonPanel1";
		this.kryptonPanel1.PanelBackStyle = (PaletteBackStyle)37;
		this.kryptonPanel1.Size = new System.Drawing.Size(551, 262);
		this.kryptonPanel1.TabIndex = 0;
		// 
		// kryptonCheckBoxShowLogo
		// 
		this.kryptonCheckBoxShowLogo.LabelStyle = (LabelStyle)1;
		this.kryptonCheckBoxShowLogo.Location = new System.Drawing.Point(9, 129);
		this.kryptonCheckBoxShowLogo.Name = "kryptonCheckBoxShowLogo";
		this.kryptonCheckBoxShowLogo.Size = new System.Drawing.Size(186, 16);
		this.kryptonCheckBoxShowLogo.TabIndex = 14;
		this.kryptonCheckBoxShowLogo.Text = "Show Company Logo On Report";
		this.kryptonCheckBoxShowLogo.Values.Text = "Show Company Logo On Report";
		this.kryptonCheckBoxShowLogo.CheckedChanged += new EventHandler(this.kryptonCheckBoxShowLogo_CheckedChanged);
		// 
		// ReportOptions
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.kryptonPanel1);
		this.Name = "ReportOptions";
		this.Size = new System.Drawing.Size(551, 262);
		((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
		this.kryptonGroupBox1.Panel.ResumeLayout(false);
		this.kryptonGroupBox1.Panel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
		this.kryptonGroupBox1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxFooters)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxHeaders)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
		this.kryptonPanel1.ResumeLayout(false);
		this.kryptonPanel1.PerformLayout();
		this.ResumeLayout(false);
	}
}
