/*
 * Lets generic tree-editing code list, read, add, update and delete asset groups through
 * IHierarchicalEntityManager, moving data between database rows and plain AssetGroup objects. Each
 * manager method opens its own AssetGroupsRepository, loads or adds a row, copies fields across
 * and saves, and the ToEntity extension turns the repository's current row back into an
 * AssetGroup. For a subtree, every group's id and parent id are loaded in one query and walked in
 * memory, then assets are counted with one query per group found. Only the EntityDeleted
 * subscribers persist between calls.
 */
namespace BLL.Entities
{
    using AssetManager.BLL;
    using KZControls;
    using MyGeneration.dOOdads;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Id, ParentId and Name read and write AssetGroupID, ParentAssetGroup_ID and AssetGroupName,
    /// so the interface members and the named properties always hold the same values.
    /// </summary>
    public class AssetGroup : IHierarchicalEntity
    {
        public int Id
        {
            get => AssetGroupID;
            set => AssetGroupID = value;
        }
        public int ParentId
        {
            get => ParentAssetGroup_ID;
            set => ParentAssetGroup_ID = value;
        }
        public string Name
        {
            get => AssetGroupName;
            set => AssetGroupName = value;
        }

        /// <summary>
        /// Set to true for each group made by CreateHierarchicalEntity, and copied to the
        /// repository on add and update.
        /// </summary>
        public bool AutoBarcode { get; set; }

        public int AssetGroupID { get; set; }

        public int ParentAssetGroup_ID { get; set; }

        public string AssetGroupName { get; set; }

        public string DefaultAccountCode { get; set; }

        public int FieldTemplate_ID { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime DateUpdated { get; set; }

        public string DefaultBarcodeAssignment { get; set; }

        public string s_AssetGroupID { get; set; }

        public string s_ParentAssetGroup_ID { get; set; }

        public string s_AssetGroupName { get; set; }

        public string s_DefaultAccountCode { get; set; }

        public string s_FieldTemplate_ID { get; set; }

        public string s_DateCreated { get; set; }

        public string s_DateUpdated { get; set; }

        public string s_DefaultBarcodeAssignment { get; set; }
    }

    public class AssetGroupsManager : IHierarchicalEntityManager
    {
        public event EventHandler? EntityDeleted;

        /// <summary>
        /// Builds a partial group: id from the node's Tag, parent id from the parent node's Tag,
        /// name from its Text, with account code and barcode flag left at defaults. A node without
        /// a parent throws here, and a null Tag converts to 0.
        /// </summary>
        public IHierarchicalEntity? GetEntityFromTreeNode(TreeNode node)
        {
            var group = new AssetGroup
            {
                AssetGroupID = Convert.ToInt32(node.Tag),
                ParentAssetGroup_ID = Convert.ToInt32(node.Parent!.Tag),
                AssetGroupName = node.Text
            };

            return group;
        }

        public DataView GetDataInDataView()
        {
            var groups = new AssetGroupsRepository();
            groups.LoadAll();
            // Sort is set after loading, so the returned DefaultView lists rows by name.
            groups.Sort = "AssetGroupName ASC";
            return groups.DefaultView;
        }

        public IHierarchicalEntity GetEntity(int key)
        {
            var group = new AssetGroupsRepository();
            if (!group.LoadByPrimaryKey(key))
            {
                throw new ApplicationException("Missing Asset Group");
            }

            return group.ToEntity();
        }

        public IHierarchicalEntity CreateHierarchicalEntity()
        {
            var group = new AssetGroup { AutoBarcode = true };
            return group;
        }

        /// <summary>
        /// The incoming Id is not used; the returned entity is read from the repository after Save.
        /// Passing a type other than AssetGroup fails at the casts below.
        /// </summary>
        public IHierarchicalEntity AddNewEntity(IHierarchicalEntity newEntity)
        {
            var group = new AssetGroupsRepository();
            group.AddNew();
            group.ParentAssetGroup_ID = newEntity.ParentId;
            group.AssetGroupName = newEntity.Name;
            group.AutoBarcode = ((AssetGroup)newEntity).AutoBarcode;
            group.DefaultAccountCode = ((AssetGroup)newEntity).DefaultAccountCode;
            group.Save();

            // Pull back new record info
            return group.ToEntity();
        }

        /// <summary>
        /// When no row matches the Id, nothing is copied, yet Save still runs on the repository as
        /// loaded.
        /// </summary>
        public void UpdateEntity(IHierarchicalEntity updatedEntity)
        {
            var group = new AssetGroupsRepository();
            if (group.LoadByPrimaryKey(updatedEntity.Id))
            {
                group.AssetGroupName = updatedEntity.Name;
                group.ParentAssetGroup_ID = updatedEntity.ParentId;
                group.DefaultAccountCode = ((AssetGroup)updatedEntity).DefaultAccountCode;
                group.AutoBarcode = ((AssetGroup)updatedEntity).AutoBarcode;
            }

            group.Save();
        }

        /// <summary>
        /// EntityDeleted is raised only after Save returns, so a Save that throws raises no event.
        /// </summary>
        public void DeleteEntity(IHierarchicalEntity entityToDelete)
        {
            var group = new AssetGroupsRepository();
            group.LoadByPrimaryKey(entityToDelete.Id);
            group.MarkAsDeleted();
            group.Save();
            EntityDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the number of assets in the specified asset group
        /// and in all of its child groups.
        /// </summary>
        /// <param name="personnelGroupId">
        /// The asset group Id to count assets for.
        /// </param>
        public int GetEntityItemsCount(int personnelGroupId)
        {
            var rowCount = 0;

            // GetChildIds returns descendants only, so the group itself is appended. Example:
            // group 1 with children 2 and 3, where 3 has child 4, gives [2, 3, 4, 1]: four queries
            // whose RowCounts are summed.
            List<int> childGroups = GetChildIds(personnelGroupId);
            childGroups.Add(personnelGroupId);

            foreach (int groupId in childGroups)
            {
                var assetIdsCount = new Assets();
                // Only AssetID is selected, so RowCount is the number of assets whose
                // AssetGroup_ID equals groupId.
                assetIdsCount.Query.AddResultColumn("AssetID");
                assetIdsCount.Where.AssetGroup_ID.Value = groupId;
                assetIdsCount.Where.AssetGroup_ID.Operator = WhereParameter.Operand.Equal;
                assetIdsCount.Query.Load();
                rowCount += assetIdsCount.RowCount; // count of assets
            }

            return rowCount;
        }

        /// <summary>
        /// Reads id and parent id of every group in a single query, then resolves the subtree in
        /// memory instead of querying per level.
        /// </summary>
        public List<int> GetChildIds(int assetGroupId)
        {
            var group = new AssetGroupsRepository();
            group.Query.AddResultColumn("AssetGroupID");
            group.Query.AddResultColumn("ParentAssetGroup_ID");
            group.Query.Load();

            List<AssetGroup> allGroups = new List<AssetGroup>();
            // The do/while handles the row Load leaves current before MoveNext advances; groups
            // with a null parent are roots, cannot be anyone's child, and are left out.
            do
            {
                if (!group.IsColumnNull("ParentAssetGroup_ID"))
                {
                    var g = new AssetGroup
                    {
                        AssetGroupID = group.AssetGroupID,
                        ParentAssetGroup_ID = group.ParentAssetGroup_ID,
                    };
                    allGroups.Add(g);
                }
            } while (group.MoveNext());

            return GetChildGroupsInternal(assetGroupId, allGroups);
        }

        /// <summary>
        /// Depth-first: each direct child id is added, then that child's descendants, so the
        /// starting id is not in the result. Parent links must form a tree, as a cycle would
        /// recurse until the stack overflows.
        /// </summary>
        private List<int> GetChildGroupsInternal(int assetGroupId, List<AssetGroup> allGroups)
        {
            var childGroups = new List<int>();
            var searchedGroups = allGroups.Where(g => g.ParentAssetGroup_ID == assetGroupId).ToList();
            foreach (var g in searchedGroups)
            {
                childGroups.Add(g.AssetGroupID);
                childGroups.AddRange(GetChildGroupsInternal(g.AssetGroupID, allGroups));
            }

            return childGroups;
        }
    }

    public static class AssetGroupExtension
    {
        public static AssetGroup ToEntity(this AssetGroupsRepository group)
        {
            // Reads the repository's current row; a null parent becomes 0, and dates,
            // FieldTemplate_ID and the s_ strings are not copied.
            var newEntity = new AssetGroup
            {
                AssetGroupID = group.AssetGroupID,
                ParentAssetGroup_ID = group.IsColumnNull("ParentAssetGroup_ID") ? 0 : group.ParentAssetGroup_ID,
                AssetGroupName = group.AssetGroupName,
                AutoBarcode = group.AutoBarcode,
                DefaultAccountCode = group.DefaultAccountCode,
            };

            return newEntity;
        }
    }
}
