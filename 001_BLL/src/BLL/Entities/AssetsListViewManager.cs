/*
 * Loads asset rows into a DataView for a grid, deletes and copies assets, and copies their
 * attachments. Each GetGridViewData overload replaces the shared _assetsView with a fresh
 * AllAssetsFieldsView, calls LoadGridViewColumns, sets any Where filter, loads, and then fills the
 * CUSTODIAN column before returning the view. GetChildIDs and ApplyChildFilters write filters into
 * whichever view _assetsView holds at that moment, so they only take effect between its recreation
 * and its Query.Load(). Copying works column by column through Assets, then hands the source and
 * new AssetID to CopyAttachments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AssetManager.BLL;
using AssetManager.Userforms;
using MyGeneration.dOOdads;

namespace BLL.Entities;

public partial class AssetsListViewManager : ListViewManagerBase
{
    /// <summary>
    /// Shared by every query method here; it is replaced at the start of each GetGridViewData so
    /// that filters and rows from an earlier call do not carry over.
    /// </summary>
    private AllAssetsFieldsView _assetsView;

    public AssetsListViewManager()
    {
        KeyFieldName = "AssetID";
        AppDataChangeType = AppDataChangeType.AssetRowsChanged;

        _assetsView = new AllAssetsFieldsView();
    }

    public override DataView GetGridViewData()
    {
        // A new instance discards any Where parameters and rows left by a previous load.
        _assetsView = new AllAssetsFieldsView();
        
        LoadGridViewColumns(0, FolderType.All);

        // No filter is set in this method itself, so the rows loaded depend only on what
        // LoadGridViewColumns placed on the view.
        _assetsView.Query.Load();

        UpdateCustodianColumn();


        return _assetsView.DefaultView;
    }

    public override DataView GetGridViewData(int folderId, FolderType recordType)
    {
        _assetsView = new AllAssetsFieldsView();

        LoadGridViewColumns(folderId, recordType);

        _assetsView.Query.Load();

        UpdateCustodianColumn();
        return _assetsView.DefaultView;
    }

    public override DataView GetGridViewData(int recordId)
    {
        _assetsView = new AllAssetsFieldsView();

        LoadGridViewColumns();


        // An exact primary-key match; if Load finds no row, the method throws instead of returning
        // an empty view.
        _assetsView.Where.ASSETID.Value = recordId;
        _assetsView.Where.ASSETID.Operator = WhereParameter.Operand.Equal;

        if (_assetsView.Query.Load())
        {
            UpdateCustodianColumn();
            return _assetsView.DefaultView;
        }

        throw new MissingAssetException("The asset could not be found by primary key: " + recordId);
    }

    public override DataView GetGridViewData(string recordNumber)
    {
        _assetsView = new AllAssetsFieldsView();

        LoadGridViewColumns();

        // An exact barcode match; like the primary-key overload, an empty result throws
        // MissingAssetException.
        _assetsView.Where.ASSETBARCODE.Value = recordNumber;
        _assetsView.Where.ASSETBARCODE.Operator = WhereParameter.Operand.Equal;

        if (_assetsView.Query.Load())
        {
            UpdateCustodianColumn();
            return _assetsView.DefaultView;
        }

        throw new MissingAssetException("The asset could not be found by asset barcode: " + recordNumber);
    }


    public override void DeleteRecordById(int recordId)
    {
        // Deletion goes through AssetsWithOptionalNotes: the row is marked deleted and only
        // removed when Save runs.
        var assetsWithNotes = new DooDads.AssetsWithOptionalNotes();

        if (assetsWithNotes.LoadByPrimaryKey(recordId))
        {
            assetsWithNotes.MarkAsDeleted();
            assetsWithNotes.Save();
            return;
        }

        throw new MissingAssetException("The asset could not be found by primary key: " + recordId);
    }

    public override void CopyRecords(int[] recordIdsToCopy, int numberOfCopies = 1, bool includePicture = false,
        bool includeFileAttachments = false)
    {
        // Every id is copied numberOfCopies times, one CopyRecord call per copy. For ids {5, 9}
        // and 3 copies there are 6 calls. An empty array, or a count of 0 or less, copies nothing.
        foreach (var recordId in recordIdsToCopy)
        for (var copyCounter = 0; copyCounter < numberOfCopies; copyCounter++) CopyRecord(recordId, numberOfCopies, includePicture, includeFileAttachments);
    }

    public override void CopyRecord(int recordIdToCopy, int numberOfCopies, bool includePicture,
        bool includeFileAttachments)
    {

        // We grab the Assets entity, then copy the columns into a new Assets instance.
        var assetCopyFrom = new AssetManager.BLL.Assets();

        if (!assetCopyFrom.LoadByPrimaryKey(recordIdToCopy)) 
            throw new MissingAssetException("The asset record could not be found.");
        
        if (assetCopyFrom.DefaultView.Table == null) 
            throw new NullReferenceException("The DataTable was not found.");

        AssetManager.BLL.Assets assetNew = new AssetManager.BLL.Assets();
                
        assetNew.AddNew();
        // Only the first row of the loaded table is read. Every column is copied except the ones
        // listed, which cover identity, barcode, custodian and checkout state, dates and serial
        // number. Those are left at the new row's defaults.
        foreach (DataColumn column in assetCopyFrom.DefaultView.Table.Columns)
        {
            if (column.ColumnName != "AssetBarcode" &&
                column.ColumnName != "AssetID" &&
                column.ColumnName != "Custodian_Personnel_ID" &&
                column.ColumnName != "IsCheckedOut" &&
                column.ColumnName != "DateCreated" &&
                column.ColumnName != "DateUpdated" &&
                column.ColumnName != "DateAudited" &&
                column.ColumnName != "SerialNumber" &&
                column.ColumnName != "DueDate" &&
                column.ColumnName != "CheckOutDate")
                assetNew.SetColumn(column.ColumnName, assetCopyFrom.DefaultView.Table.Rows[0][column.ColumnName]);
        }

        // AssetBarcode is not copied above, so this flag is set on the new row before it is saved.
        assetNew.AutoBarcode = true;
        assetNew.Save();

        if (includePicture || includeFileAttachments)
        {
            // Runs after Save so that assetNew.AssetID holds the new row's key.
            CopyAttachments(assetCopyFrom.AssetID, assetNew.AssetID, includePicture, includeFileAttachments);
        }
    }


    /*
     * Update the timestamp for the asset table
     */
    public override void UpdateTimeStamp()
    {
        TimeStamps.UpdateTimeStamp(AppDataChangeType.AssetRowsChanged);
    }

    private void CopyAttachments(int fromAssetId, int toAssetId, bool includePicture, bool includeFiles)
    {
        var fileAttachments = new FileAttachments();
        // Selects attachments belonging to the source asset: Record_ID equals the id AND
        // RecordType equals "Asset".
        fileAttachments.Where.Record_ID.Value = fromAssetId;
        fileAttachments.Where.Record_ID.Operator = WhereParameter.Operand.Equal;
        fileAttachments.Where.Record_ID.Conjuction = WhereParameter.Conj.And;
        fileAttachments.Where.RecordType.Value = "Asset";
        fileAttachments.Where.RecordType.Operator = WhereParameter.Operand.Equal;
        fileAttachments.Where.RecordType.Conjuction = WhereParameter.Conj.And;

        // Load returns false when no row matches, so the do/while body never runs on an empty
        // result; otherwise MoveNext walks every row.
        if (fileAttachments.Query.Load())
            do
            {
                // && binds tighter than ||, so a row is copied when it is a picture and pictures
                // are wanted, or when it is a file and files are wanted.
                if (fileAttachments.IsPicture && includePicture || !fileAttachments.IsPicture && includeFiles)
                {
                    var fileCopyTo = new FileAttachments();
                    fileCopyTo.AddNew();
                    fileCopyTo.Record_ID = toAssetId;
                    fileCopyTo.RecordType = fileAttachments.RecordType;
                    fileCopyTo.IsPicture = fileAttachments.IsPicture;
                    fileCopyTo.FileName = fileAttachments.FileName;
                    // The new row takes the source row's FileData, so each copy is saved as its
                    // own attachment record pointing at toAssetId.
                    fileCopyTo.FileData = fileAttachments.FileData;
                    fileCopyTo.Save();
                }
            } while (fileAttachments.MoveNext());
    }

    #region Private Methods

    protected override IEnumerable<string> GetRequiredColumns()
    {
        return new List<string> 
        {
            "ASSETID", "PARENTASSET_ID", "LOCATION_ID", "ASSETGROUP_ID", "FIRSTNAME", "LASTNAME", "PERSONNELBARCODE"
        };
    }

    protected override IEnumerable<string> GetNotesColumns()
    {   
        return new List<string> { "NOTESTEXT1", "NOTESTEXT2" };        
    }

    /// <summary>
    /// Sets the folder's own id as the view's group or location filter, then returns that folder's
    /// child ids from the matching manager. FolderType.All or any other type throws
    /// ApplicationException.
    /// </summary>
    private IList<int> GetChildIDs(int assetFolderId, FolderType recordType = FolderType.All)
    {
        switch (recordType)
        {
            case FolderType.AssetGroup:
                _assetsView.Where.ASSETGROUP_ID.Value = assetFolderId;
                return new AssetGroupsManager().GetChildIds(assetFolderId);
            case FolderType.Location:
                _assetsView.Where.LOCATION_ID.Value = assetFolderId;
                return new AssetLocationsManager().GetChildIds(assetFolderId);
            default:
                throw new ApplicationException("Invalid recordType");
        }
    }

    private void ApplyChildFilters(IList<int> childIDs, FolderType recordType = FolderType.All)
    {
        // With FolderType.All no child filter is added, so childIDs is ignored.
        if (recordType == FolderType.All)
        {
            return;
        }       

        foreach (var childId in childIDs)
        {
            // Each child appends OR (column = childId) using a TearOff parameter, so the folder
            // filter keeps working alongside it. For AssetGroup with children {4, 7} this adds OR
            // (ASSETGROUP_ID = 4) OR (ASSETGROUP_ID = 7).
            _assetsView.Query.AddConjunction(WhereParameter.Conj.Or);
            _assetsView.Query.OpenParenthesis();
            var parameter = recordType == FolderType.AssetGroup ? _assetsView.Where.TearOff.ASSETGROUP_ID : _assetsView.Where.TearOff.LOCATION_ID;

            parameter.Value = childId;
            parameter.Operator = WhereParameter.Operand.Equal;
            _assetsView.Query.CloseParenthesis();
        }
    }

    private void UpdateCustodianColumn()
    {

        // If there is no custodian column then we'll not be able to update it with the personnel field
        // That would be the case when viewing the Attached Assets tab on a Location.
        if (!_assetsView.DefaultView.ToTable().Columns.Contains("CUSTODIAN"))
        {
            return;
        }

        // An empty view returns here, since the do/while below would write to a current row before
        // checking that one exists.
        if (_assetsView.RowCount == 0)
        {
            return;
        }
        // Rewind moves to the first row, then each row's CUSTODIAN cell is overwritten with that
        // row's Custodian value until MoveNext runs out.
        _assetsView.Rewind();
        do
        {
            _assetsView.DataRow["CUSTODIAN"] = _assetsView.Custodian;
        } while (_assetsView.MoveNext());
    }
        
    #endregion
}
