/*
 * Importer contract: a bool source-file check, an import start, four progress events, and settable
 * error text and warning details.
 */
using System;
using System.Collections;

namespace AssetManager.BLL
{
    public interface IBusinessEntityImporter
    {
        event EventHandler RecordImported;
        event EventHandler RecordSkipped;
        event EventHandler ImportStarted;
        event EventHandler ImportCompleted;

        bool CheckSourceFile();
        void BeginImporting();
        string SourceFileErrors { get; set; }
        Hashtable SourceFileWarnings { get; set; }
        string SourceFileWarningsDetail { get; set; }
    }
}
