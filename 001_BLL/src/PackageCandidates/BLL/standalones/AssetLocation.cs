/*
 * Lets generic tree-editing code manage asset locations through IHierarchicalEntityManager,
 * translating between location rows in the database and plain AssetLocation objects. Every manager
 * call opens a fresh AssetLocationsRepository, works on one row or one query, and saves, while
 * LocationExtension.ToEntity converts the repository's current row into an AssetLocation. Asset
 * counts for a subtree come from one in-memory walk of all parent links, followed by one asset
 * query per location.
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
    /// Id, ParentId and Name are views onto LocationID, ParentLocation_ID and LocationName, so both
    /// sets of names share one value.
    /// </summary>
    public class AssetLocation : IHierarchicalEntity
    {
        public int Id
        {
            get => LocationID;
            set => LocationID = value;
        }
        public int ParentId
        {
            get => ParentLocation_ID;
            set => ParentLocation_ID = value;
        }
        public string Name
        {
            get => LocationName;
            set => LocationName = value;
        }
        public int LocationID { get; set; }

        public int ParentLocation_ID { get; set; }

        public string LocationBarcode { get; set; }

        public string LocationName { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime DateUpdated { get; set; }

        public string s_LocationID { get; set; }

        public string s_ParentLocation_ID { get; set; }

        public string s_LocationBarcode { get; set; }

        public string s_LocationName { get; set; }

        public string s_DateCreated { get; set; }

        public string s_DateUpdated { get; set; }
    }

    public class AssetLocationsManager : IHierarchicalEntityManager
    {
        public event EventHandler? EntityDeleted;

        /// <summary>
        /// Takes the id from node.Tag and the parent id from node.Parent.Tag; a root node has no
        /// parent and throws, and LocationBarcode is left null.
        /// </summary>
        public IHierarchicalEntity? GetEntityFromTreeNode(TreeNode node)
        {
            var location = new AssetLocation
            {
                LocationID = Convert.ToInt32(node.Tag),
                ParentLocation_ID = Convert.ToInt32(node.Parent!.Tag),
                LocationName = node.Text
            };

            return location;
        }

        public DataView GetDataInDataView()
        {
            var locations = new AssetLocationsRepository();
            locations.LoadAll();
            locations.Sort = "LocationName ASC";
            return locations.DefaultView;
        }

        public IHierarchicalEntity GetEntity(int key)
        {
            var location = new AssetLocationsRepository();
            if (!location.LoadByPrimaryKey(key))
            {
                throw new ApplicationException("Missing Asset Location");
            }

            return location.ToEntity();
        }

        /// <summary>
        /// Returns an empty location; every property keeps its default value.
        /// </summary>
        public IHierarchicalEntity CreateHierarchicalEntity()
        {
            var location = new AssetLocation();
            return location;
        }

        /// <summary>
        /// The incoming Id is not used; the caller gets back what the repository holds after Save.
        /// The barcode cast requires an AssetLocation.
        /// </summary>
        public IHierarchicalEntity AddNewEntity(IHierarchicalEntity newEntity)
        {
            var location = new AssetLocationsRepository();
            location.AddNew();
            location.ParentLocation_ID = newEntity.ParentId;
            location.LocationName = newEntity.Name;
            location.LocationBarcode = ((AssetLocation)newEntity).LocationBarcode;
            location.Save();

            // Pull back new loc info 
            return location.ToEntity();
        }

        /// <summary>
        /// An unknown Id skips the copying but still reaches Save.
        /// </summary>
        public void UpdateEntity(IHierarchicalEntity updatedEntity)
        {
            var location = new AssetLocationsRepository();
            if (location.LoadByPrimaryKey(updatedEntity.Id))
            {
                location.LocationName = updatedEntity.Name;
                location.ParentLocation_ID = updatedEntity.ParentId;
                location.LocationBarcode = ((AssetLocation)updatedEntity).LocationBarcode;
            }

            location.Save();
        }

        /// <summary>
        /// Subscribers to EntityDeleted are notified only once Save has returned without throwing.
        /// </summary>
        public void DeleteEntity(IHierarchicalEntity entityToDelete)
        {
            var location = new AssetLocationsRepository();
            location.LoadByPrimaryKey(entityToDelete.Id);
            location.MarkAsDeleted();
            location.Save();
            EntityDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the number of assets in the specified location
        /// and in all of its child locations.
        /// </summary>
        /// <param name="assetLocationId">
        /// The location Id to count assets for.
        /// </param>
        public int GetEntityItemsCount(int assetLocationId)
        {
            var rowCount = 0;

            // Descendants come back without the starting location, hence the Add. Example: 10 has
            // child 11, and 11 has child 12, so the list is [11, 12, 10] and three counts are
            // summed.
            List<int> childLocations = GetChildIds(assetLocationId);
            childLocations.Add(assetLocationId);

            foreach (int locationId in childLocations)
            {
                var assetIdsCount = new Assets();
                // Selecting only AssetID means RowCount is the number of assets sitting directly
                // in locationId.
                assetIdsCount.Query.AddResultColumn("AssetID");
                assetIdsCount.Where.Location_ID.Value = locationId;
                assetIdsCount.Where.Location_ID.Operator = WhereParameter.Operand.Equal;
                assetIdsCount.Query.Load();
                rowCount += assetIdsCount.RowCount; // count of assets
            }

            return rowCount;
        }

        public List<int> GetChildIds(int assetLocationId)
        {
            var location = new AssetLocationsRepository();
            location.Query.AddResultColumn("LocationID");
            location.Query.AddResultColumn("ParentLocation_ID");
            location.Query.Load();

            List<AssetLocation> allLocations = new List<AssetLocation>();
            // The row left current by Load is handled first, then MoveNext steps on; top-level
            // locations with a null parent are skipped because no location can be their child.
            do
            {
                if (!location.IsColumnNull("ParentLocation_ID"))
                {
                    var l = new AssetLocation
                    {
                        LocationID = location.LocationID,
                        ParentLocation_ID = location.ParentLocation_ID,
                    };
                    allLocations.Add(l);
                }
            } while (location.MoveNext());

            return GetChildLocationsInternal(assetLocationId, allLocations);
        }

        /// <summary>
        /// Visits each child and then its own descendants, in load order, excluding the starting
        /// id; parent links with a cycle would recurse until the stack overflows.
        /// </summary>
        private List<int> GetChildLocationsInternal(int assetLocationId, List<AssetLocation> allLocations)
        {
            var childLocations = new List<int>();
            var searchedLocations = allLocations.Where(l => l.ParentLocation_ID == assetLocationId).ToList();
            foreach (var l in searchedLocations)
            {
                childLocations.Add(l.LocationID);
                childLocations.AddRange(GetChildLocationsInternal(l.LocationID, allLocations));
            }

            return childLocations;
        }
    }

    public static class LocationExtension
    {
        public static AssetLocation ToEntity(this AssetLocationsRepository location)
        {
            // Built from whatever row the repository currently points at; a null parent is stored
            // as 0, and date and s_ fields are not filled.
            var newEntity = new AssetLocation
            {
                LocationID = location.LocationID,
                ParentLocation_ID = location.IsColumnNull("ParentLocation_ID") ? 0 : location.ParentLocation_ID,
                LocationName = location.LocationName,
                LocationBarcode = location.LocationBarcode,
            };

            return newEntity;
        }
    }
}
