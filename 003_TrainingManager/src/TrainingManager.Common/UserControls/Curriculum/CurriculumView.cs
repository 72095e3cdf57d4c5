/*
 * Shows a two-pane view from the base class, with a CurriculumTreeView filling the left pane under
 * a "Curriculum" header and the right pane headed "Course Catalog". The split container, headers
 * and panels come from TwoPanelViewBase. This file only sizes and labels them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using Krypton.Toolkit;

namespace TelreRo.TrainingManager.UserControls.Curriculum
{
	/// <summary>
	/// Controls provides interaction with the curriculum table.
	/// </summary>
	public class CurriculumView : TwoPanelViewBase
	{
		private System.ComponentModel.IContainer components;

		private CurriculumTreeView curriculumTreeView1;

		public CurriculumView()
		{
			InitializeComponent();
			// This is set after InitializeComponent so that the base class controls already exist.
			InstructionText = "Drag and drop courses from the right pane to the appropriate curriculum in the left pane.";
		}
	
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurriculumView));
			curriculumTreeView1 = new CurriculumTreeView();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
			this.kryptonSplitContainer1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
			this.kryptonSplitContainer1.Panel2.SuspendLayout();
			this.kryptonSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
			this.kryptonPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonSplitContainer1
			// 
			this.kryptonSplitContainer1.SplitterDistance = 204;
			// 
			// kryptonHeaderLeftPane
			// 
			this.kryptonHeaderLeftPane.Size = new System.Drawing.Size(204, 26);
			this.kryptonHeaderLeftPane.Text = "Curriculum";
			this.kryptonHeaderLeftPane.Values.Description = "";
			this.kryptonHeaderLeftPane.Values.Heading = "Curriculum";
			this.kryptonHeaderLeftPane.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderLeftPane.Values.Image")));
			// 
			// kryptonHeaderRightPane
			// 
			this.kryptonHeaderRightPane.Size = new System.Drawing.Size(382, 26);
			this.kryptonHeaderRightPane.Text = "Course Catalog";
			this.kryptonHeaderRightPane.Values.Description = "";
			this.kryptonHeaderRightPane.Values.Heading = "Course Catalog";
			this.kryptonHeaderRightPane.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderRightPane.Values.Image")));
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Size = new System.Drawing.Size(382, 376);
			// 
			// kryptonPanel2
			// 
			this.kryptonPanel2.Controls.Add(this.curriculumTreeView1);
			this.kryptonPanel2.Size = new System.Drawing.Size(204, 376);
			// 
			// curriculumTreeView1
			// 
			this.curriculumTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.curriculumTreeView1.Location = new System.Drawing.Point(0, 0);
			this.curriculumTreeView1.Name = "curriculumTreeView1";
			this.curriculumTreeView1.Size = new System.Drawing.Size(204, 376);
			this.curriculumTreeView1.TabIndex = 0;
			// 
			// CurriculumView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "CurriculumView";
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
			this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
			this.kryptonSplitContainer1.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
			this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
			this.kryptonSplitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
			this.kryptonSplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
			this.kryptonPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
