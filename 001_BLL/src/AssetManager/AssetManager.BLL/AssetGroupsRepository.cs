/*
 * Business layer over the generated asset-group table, where groups form a tree through a
 * parent-group column. Save first checks write permission. Then, for a row not marked deleted, it
 * walks the subtree below the group and refuses a parent that would create a cycle. Finally it
 * sets a reload flag before the base save. GetChildTypes collects every descendant of a group into
 * a static Hashtable that is shared across calls and instances.
 */
using System;
using System.Collections;
using System.Data;
using EvsaZa.Common;
using TelreRo.Common.DAL;
using MyGeneration.dOOdads;

namespace AssetManager.BLL
{
    // CustomClass for BLL Support
    public class AssetGroupsRepository : AssetManager.DAL._AssetGroups
    {
        public AssetGroupsRepository()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public DataRow DataRow
        {
            get { return base.DataRow; }
        }

        /// <summary>
        /// Only the exact, case-sensitive string "Yes" reads as true; null, "yes" or any other
        /// value reads as false. Setting the property writes "Yes" or "No".
        /// </summary>
        public bool AutoBarcode
        {
            get
            {
                if (this.DefaultBarcodeAssignment == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    this.DefaultBarcodeAssignment = "Yes";
                }
                else
                {
                    this.DefaultBarcodeAssignment = "No";
                }
            }
        }

        /// <summary>
        /// Shared by every GetChildTypes call. Keys are group IDs, so adding an ID already present
        /// throws ArgumentException unless the table was cleared first.
        /// </summary>
        private static Hashtable childAssetTypes = new Hashtable();

        public override void Save()
        {
            if (!DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save Asset Type record while logged in with "
                    + "read-only access");
            }

            if (this.DataRow.RowState != DataRowState.Deleted)
            {
                // A row whose ID is still null skips the cycle check.
                if (!this.IsColumnNull("AssetGroupID"))
                {
                    checkForRecursion(this.AssetGroupID, this.ParentAssetGroup_ID);
                }
            }

            // The flag is raised before base.Save, so it stays set even if the save then throws.
            global::BLL.TimeStamps.SetReloadFlag(AppDataChangeType.AssetGroupRowsChanged);
            base.Save();
        }

        /// <summary>
        /// Depth-first: each child is added, then its own children, before the next sibling.
        /// Example: parent 1 with children 2 and 3, where 2 has child 4, adds keys 2, 4, 3 in that
        /// order. Recursive calls pass false so the entries collected so far are kept.
        /// </summary>
        public static Hashtable GetChildTypes(int ParentAssetTypeID, bool ClearList)
        {
            if (ClearList)
            {
                childAssetTypes.Clear();
            }

            AssetGroupsRepository records = new AssetGroupsRepository();
            records.Where.ParentAssetGroup_ID.Value = ParentAssetTypeID;
            records.Where.ParentAssetGroup_ID.Operator = WhereParameter.Operand.Equal;

            if (records.Query.Load())
            {
                if (records.RowCount > 0)
                {
                    do
                    {
                        childAssetTypes.Add(records.AssetGroupID, records.AssetGroupName);
                        GetChildTypes(records.AssetGroupID, false);
                    } while (records.MoveNext());
                }
            }

            return childAssetTypes;
        }

        /// <summary>
        /// Throws if the proposed parent is the item itself or any of its descendants. Example:
        /// groups 5 &gt; 6 &gt; 7; setting 5's parent to 7 loads 5's child 6, recurses into 6,
        /// finds 7 among 6's children and throws. Each visited group costs one query.
        /// </summary>
        private void checkForRecursion(int itemID, int proposedParentID)
        {
            if (itemID == proposedParentID)
            {
                throw new RecursiveAssetGroupException();
            }

            AssetGroupsRepository records = new AssetGroupsRepository();

            records.Where.ParentAssetGroup_ID.Value = itemID;
            records.Where.ParentAssetGroup_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

            records.Query.Load();

            if (records.RowCount == 0)
            {
                return;
            }

            do
            {
                if (proposedParentID == records.AssetGroupID)
                {
                    throw new RecursiveAssetGroupException("An asset group cannot be set to a subgroup of itself.");
                }

                checkForRecursion(records.AssetGroupID, proposedParentID);

            } while (records.MoveNext());
        }
    }

    public class RecursiveAssetGroupException : ApplicationException
    {
        public RecursiveAssetGroupException() { }
        public RecursiveAssetGroupException(string s) : base(s) { }
        public RecursiveAssetGroupException(string s, Exception ex) : base(s, ex) { }
    }
}
