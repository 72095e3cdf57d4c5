/*
 * Business layer over the generated locations table, where locations form a tree through a
 * parent-location column. Save checks write permission, then, for a non-deleted row, walks the
 * subtree below it to reject a parent that would create a cycle. It then sets a reload flag and
 * saves. Two GetChildLocations overloads collect every descendant: one returns a fresh list of
 * IDs, the other fills a static Hashtable of ID to name that is shared across calls.
 */
using System;
using System.Collections;
using System.Data;
using EvsaZa.Common;
using TelreRo.Common.DAL;
using MyGeneration.dOOdads;

namespace AssetManager.BLL
{
    public class AssetLocationsRepository : AssetManager.DAL._Locations
    {
        public AssetLocationsRepository()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Shared by every call of the two-argument GetChildLocations. Adding an ID already present
        /// throws ArgumentException unless the table was cleared first.
        /// </summary>
        private static Hashtable childLocations = new Hashtable();

        public override void Save()
        {
            if (!DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save Location record while logged in with "
                    + "read-only access");
            }

            if (this.DataRow.RowState != DataRowState.Deleted)
            {
                // A row whose ID is still null skips the cycle check.
                if (!this.IsColumnNull("LocationID"))
                {
                    checkForRecursion(this.LocationID, this.ParentLocation_ID);
                }
            }

            // Raised before base.Save, so the flag stays set even if the save throws.
            global::BLL.TimeStamps.SetReloadFlag(AppDataChangeType.AssetLocationRowsChanged);
            base.Save();
        }

        /// <summary>
        /// Builds a new list on each call, so nothing is shared between calls. Depth-first: parent
        /// 1 with children 2 and 3, where 2 has child 4, returns 2, 4, 3 in that order.
        /// </summary>
        public static ArrayList GetChildLocations(int LocationID)
        {
            AssetLocationsRepository records = new AssetLocationsRepository();
            ArrayList ChildLocations = new ArrayList();

            records.Where.ParentLocation_ID.Value = LocationID;
            records.Where.ParentLocation_ID.Operator = WhereParameter.Operand.Equal;

            records.Query.Load();

            if (records.RowCount > 0)
            {
                do
                {
                    ChildLocations.Add(records.LocationID);
                    ChildLocations.AddRange(GetChildLocations(records.LocationID));
                } while (records.MoveNext());
            }

            return ChildLocations;
        }

        /// <summary>
        /// Recursive calls pass false so entries from higher levels are kept.
        /// </summary>
        public static Hashtable GetChildLocations(int ParentLocationID, bool ClearList) {
            if (ClearList)
            {
                childLocations.Clear();
            }

            AssetLocationsRepository records = new AssetLocationsRepository();
            records.Where.ParentLocation_ID.Value=ParentLocationID;
            records.Where.ParentLocation_ID.Operator = WhereParameter.Operand.Equal;

            if (records.Query.Load() && records.RowCount > 0)
            {
                do
                {
                    childLocations.Add(records.LocationID, records.LocationName);
                    GetChildLocations(records.LocationID, false);

                } while (records.MoveNext());
            }

            return childLocations;
        }

        /// <summary>
        /// Throws if the proposed parent is the location itself or any descendant. Example:
        /// locations 10 &gt; 11 &gt; 12; making 10 a child of 12 recurses from 10 into 11, finds 12
        /// among 11's children and throws. Each visited location costs one query.
        /// </summary>
        private void checkForRecursion(int itemID, int proposedParentID)
        {
            if (itemID == proposedParentID)
            {
                throw new RecursiveLocationException();
            }

            AssetLocationsRepository records = new AssetLocationsRepository();

            records.Where.ParentLocation_ID.Value = itemID;
            records.Where.ParentLocation_ID.Operator = WhereParameter.Operand.Equal;

            records.Query.Load();

            if (records.RowCount == 0)
            {
                return;
            }

            do
            {
                if (proposedParentID == records.LocationID)
                {
                    throw new RecursiveLocationException("A Location cannot be set to a subgroup of itself.");
                }

                checkForRecursion(records.LocationID, proposedParentID);

            } while (records.MoveNext());
        }

        public DataRow DataRow
        {
            get { return base.DataRow; }
        }
    }

    public class RecursiveLocationException : ApplicationException
    {
        public RecursiveLocationException() { }
        public RecursiveLocationException(string s) : base(s) { }
        public RecursiveLocationException(string s, Exception ex) : base(s, ex) { }
    }
}
