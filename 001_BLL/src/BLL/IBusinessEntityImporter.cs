/*
 * Declares an importer's contract: checking a source file, starting the import, raising progress
 * events, and exposing source-file errors and warnings.
 */
namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Contract for Importer
	/// </summary>
	public interface IBusinessEntityImporter
	{
		#region event contract

		event System.EventHandler RecordImported;
		event System.EventHandler RecordSkipped;
		event System.EventHandler FieldSkipped;
		event System.EventHandler ImportStarted;
		event System.EventHandler ImportCompleted;

		#endregion

		bool CheckSourceFile();
		void BeginImporting();

		string SourceFileErrors { get; set; }
		/// <summary>
		/// This is an untyped Hashtable, so callers must cast its keys and values.
		/// </summary>
		System.Collections.Hashtable SourceFileWarnings { get; set; }
		string SourceFileWarningsDetail { get; set; }
	}
}
