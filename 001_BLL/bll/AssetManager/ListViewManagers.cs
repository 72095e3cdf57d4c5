/*
 * Gives the assets, personnel and vendors list-view managers one column-loading step. It resets
 * column tracking, then adds the required columns followed by the user's columns for that grid as
 * result columns of the manager's view query. The assets and personnel versions then restrict the
 * view to a folder's child records, but only when they get both a nonzero folder id and a folder
 * type other than All. The default arguments therefore leave the view unrestricted, and vendors
 * have no folder filter.
 */
using System.Linq;

namespace BLL.Entities
{
    public partial class AssetsListViewManager
    {
        /// <summary>The required and the user's columns of the "Assets" grid, limited to a folder and its subfolders.</summary>
        private void LoadGridViewColumns(int folderId = 0, FolderType recordType = FolderType.All)
        {
            InitializeColumnTracking();
            AddColumns(GetRequiredColumns().Concat(GetUserDefinedColumns("Assets")), c => _assetsView.Query.AddResultColumn(c));
            if (folderId != 0 && recordType != FolderType.All)
            {
                ApplyChildFilters(GetChildIDs(folderId, recordType), recordType);
            }
        }
    }

    public partial class PersonnelListViewManager
    {
        private void LoadGridViewColumns(int folderId = 0, FolderType recordType = FolderType.All)
        {
            InitializeColumnTracking();
            AddColumns(GetRequiredColumns().Concat(GetUserDefinedColumns("Personnel")), c => _personnelView.Query.AddResultColumn(c));
            if (folderId != 0 && recordType != FolderType.All)
            {
                ApplyChildFilters(GetChildIDs(folderId, recordType), recordType);
            }
        }
    }

    public partial class VendorsListViewManager
    {
        private void LoadGridViewColumns()
        {
            InitializeColumnTracking();
            AddColumns(GetRequiredColumns().Concat(GetUserDefinedColumns("Vendors")), c => _vendorsView.Query.AddResultColumn(c));
        }
    }
}
