/*
 * Runs the export dialog. It opens ExportDataForm modally with the data source's record types and
 * then handles the form's two events. On export, it loads the data for the chosen record type and
 * looks up the template that matches both the record type and the template name, or starts a new
 * one named "NEW". It then transforms the data through that template and writes the file in the
 * format chosen from the extension. On edit template, it loads the same data and opens the
 * template editor without blocking. Both handlers cast the sender to ExportDataForm, so they are
 * only wired to the form that OpenForm creates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common.BLL;
using TelreRo.Common.DAL;
using TelreRo.Common.Export;
using TelreRo.Common.Forms;
using MyGeneration.dOOdads;

namespace TelreRo.Common.Presenters;

public class ExportDataPresenter
{
    public ExportDataPresenter(ExportDataSourceBase dataSource)
    {
        // ConnectionString is taken from the data source once, here; the template query uses it,
        // and it does not follow later changes to ExportDataSource.
        ConnectionString = dataSource.ConnectionString;
        ExportDataSource = dataSource;
    }

    public string ConnectionString { get; set; }
    public ExportDataForm ExportDataForm { get; set; }
    public ExportDataSourceBase ExportDataSource { get; set; }

    public void OpenForm(string defaultRecordType)
    {
        if (ExportDataSource == null)
        {
            throw new ApplicationException("The ExportDataSource must be set before the form can be opened.");
        }

        if (ExportDataSource.RecordTypes == null)
        {
            throw new ApplicationException("The ExportDataSource.RecordTypes must be set before the form can be opened.");
        }

        ExportDataForm = new ExportDataForm();
        ExportDataForm.LoadRecordTypes(ExportDataSource.RecordTypes);
        if (!string.IsNullOrEmpty(defaultRecordType))
        {
            ExportDataForm.SelectedRecordType = defaultRecordType;
        }

        // Each OpenForm call attaches the handlers to a newly created form, so a form never
        // carries subscriptions from an earlier call.
        ExportDataForm.ExportClicked += exportDataForm_ExportClicked;
        ExportDataForm.EditTemplateClicked += exportDataForm_EditTemplateClicked;

        ExportDataForm.ShowDialog();
    }

    public void OpenForm()
    {
        OpenForm(string.Empty);
    }

    /// <summary>
    /// Maps the extension chosen in the form to a format. Matching is exact, so any other string,
    /// such as ".xlsx" or ".CSV", falls back to CSV.
    /// </summary>
    private ExportFormat getExportDataFormat(string fileExtension)
    {
        switch (fileExtension)
        {
            case ".csv":
                return ExportFormat.CSV;
            case ".xls":
                return ExportFormat.Excel;
            case ".xml":
                return ExportFormat.XML;
            default:
                return ExportFormat.CSV;
        }
    }

    private void Export(string fileName, DataTable exportData, ExportFormat dataFormat)
    {
            try
        {
            Cursor.Current = Cursors.WaitCursor;
            var export = new Export.Export("Win");
            // A table with no rows or no columns shows a notice and sets CancelFormClose on the
            // form instead of exporting.
            if (exportData.Rows.Count > 0 && exportData.Columns.Count > 0)
            {
                if (export.ExportDetails(exportData, dataFormat, fileName))
                {
                    if (MessageBoxYesNoQuestion.Show(exportData.Rows.Count + " records exported. Would you like to open the file now?", "Open the file?") == DialogResult.Yes)
                    {
                        Utilities.OpenFile(fileName);
                    }
                }
            }
            else
            {
                MessageBoxInformation.Show("The selected template does not contain any data to export.", Application.ProductName);
                ExportDataForm.CancelFormClose = true;
            }
        }
        finally
        {
            // The default cursor comes back even when the export throws.
            Cursor.Current = Cursors.Default;
        }
    }

    private void exportDataForm_EditTemplateClicked(object sender, EventArgs e)
    {
        ExportDataSource.SelectedRecordType = ((ExportDataForm)sender).SelectedRecordType;
        ExportDataSource.GetData();
        new ExportTemplateForm(ExportDataSource).Show();
    }

    private void exportDataForm_ExportClicked(object sender, EventArgs e)
    {

        ExportDataSource.SelectedRecordType = ((ExportDataForm)sender).SelectedRecordType;
        ExportDataSource.GetData();
        // When the data source produced no data, the handler returns before any template is
        // loaded.
        if (ExportDataSource.DataSource == null)
        {
            return;
        }

        // Get the export template referenced
        var exportTemplate = new BLL.ExportTemplates(ConnectionString);
        exportTemplate.Where.RECORDTYPE.Value = ((ExportDataForm)sender).SelectedRecordType;
        exportTemplate.Where.RECORDTYPE.Operator = WhereParameter.Operand.Equal;
        exportTemplate.Where.RECORDTYPE.Conjuction = WhereParameter.Conj.And;
        exportTemplate.Where.TEMPLATENAME.Value = ((ExportDataForm)sender).SelectedTemplateName;
        exportTemplate.Where.TEMPLATENAME.Operator = WhereParameter.Operand.Equal;
        exportTemplate.Where.TEMPLATENAME.Conjuction = WhereParameter.Conj.And;

        // Load returns false when no template row matches both conditions; in that case a new
        // template for the selected record type, named "NEW", is used instead.
        if (!exportTemplate.Query.Load())
        {
            exportTemplate.AddNew();
            exportTemplate.RECORDTYPE = ((ExportDataForm)sender).SelectedRecordType;
            exportTemplate.TEMPLATENAME = "NEW";
        }

        var dataTransformer = new ExportDataTransformer();
        dataTransformer.SourceData = ExportDataSource.DataSource;
        dataTransformer.ExportTemplate = exportTemplate;
        dataTransformer.ExportDataFormat = getExportDataFormat(((ExportDataForm)sender).SelectedFileExtension);
        dataTransformer.Transform();

        // The file is written from dataTransformer.SourceData, after Transform, to the full path
        // the form reports.
        Export(((ExportDataForm)sender).FullFilePathAndName, dataTransformer.SourceData, dataTransformer.ExportDataFormat);

    }
}
