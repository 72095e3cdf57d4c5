/*
 * Holds the options dialog's behaviour: the audit trail and email template tabs load their data
 * each time the user enters them, rather than when the form opens. SaveChanges checks modify
 * rights first, then saves only the logo and email template that report changes.
 */
using System;
using System.Windows.Forms;


namespace TelreRo.TrainingManager.Forms
{
  public partial class Options : TelreRo.Common.Forms.ThreePanelFormBase
  {     
    public Options()
    {
      InitializeComponent();

      this.Text = Application.ProductName;
      // Hooked after InitializeComponent, because the tab pages exist only once it has run.
      this.tabPageAuditTrail.Enter += new EventHandler(tabPageAuditTrail_Enter);
      this.tabPageEmailTemplate.Enter += new EventHandler(tabPageEmailTemplate_Enter);
    }

    void tabPageEmailTemplate_Enter(object sender, EventArgs e)
    {
      this.emailTemplate1.LoadData();
    }

    void tabPageAuditTrail_Enter(object sender, EventArgs e)
    {
      this.auditTrailControl1.RefreshAuditTrailStatus();
    }

    public void SelectTab(string TabName)
    {
      // Matches the tab page's Name, such as "tabPageEmailTemplate", not its caption.
      tabControl1.SelectTab(TabName);      
    }

    public void SaveChanges()
    {
      // Save Logo
      try
      {
        // Throws before any save, so a denied user saves nothing.
        TelreRo.TrainingManager.BLL.Authorization.CheckModifyPriviliges();
        if (this.logoControl1.LogoChanged) this.logoControl1.SaveChanges();
        if (this.emailTemplate1.IsDirty) this.emailTemplate1.Save();
      }
      catch (TelreRo.TrainingManager.BLL.TrainingRecordAccessDeniedException)
      {
        TelreRo.TrainingManager.BLL.Authorization.DisplayAccessDeniedMessage();
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      }
      
    }

    private void kryptonButtonHelp_Click(object sender, EventArgs e)
    {
      Program.OpenHelp("Options.htm");
    }
  }
}
