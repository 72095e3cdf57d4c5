/*
 * Service records whose default save also copies the NextDueDate to every service of the same
 * asset with the same description, then asks the asset to recompute its next service due date.
 * Null CompletionDate and NextDueDate values are exposed as DateTime.MinValue and written back as
 * nulls.
 */
namespace AssetManager.BLL
{
    using System;
    using System.Data;
    using global::BLL.DooDads;
    using TelreRo.Common.DAL;

    public class Service : AssetManager.DAL._Service
    {
        public Service()
        {
            this.ConnectionString =TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }

        public override void Save()
        {
            Save(true);
        }

        /// <summary>
        /// Saves without the write-access check and without updating due dates.
        /// </summary>
        public void SaveAsAdministrator()
        {
            base.Save();
        }

        public void Save(bool UpdateNextDueDate)
        {
            if (!DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save Service record while logged in with read-only access");
            }

            // A deleted row only exposes Asset_ID through its original version, and this value
            // must be read before base.Save writes the deletion.
            int assetId;
            if (DataRow.RowState == DataRowState.Deleted)
            {
                assetId = Convert.ToInt32(DataRow["Asset_ID", DataRowVersion.Original]);
            }
            else
            {
                assetId = Asset_ID;
            }

            base.Save();

            if (UpdateNextDueDate)
            {
                this.UpdateNextDueDate();
                // The asset is loaded by the id captured before the save, so its next service due
                // date reflects this change.
                var assets = new AssetsWithOptionalNotes();
                assets.LoadByPrimaryKey(assetId);
                if (assets.RowCount > 0)
                {
                    assets.UpdateNextServiceDueDate();
                }
            }
        }

        private void UpdateNextDueDate()
        {
            if ((DataRow.RowState == DataRowState.Deleted) || (DataRow.RowState == DataRowState.Detached))
            {
                return;
            }

            // The match includes this record itself, so its NextDueDate is rewritten with the same
            // value.
            var service = new Service();
            service.Where.Asset_ID.Value = this.Asset_ID;
            service.Where.Asset_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            service.Where.Asset_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            service.Where.Description.Value = this.Description;
            service.Where.Description.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            service.Where.Description.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

            if (service.Query.Load())
            {
                do
                {
                    service.NextDueDate = this.NextDueDate;
                } while (service.MoveNext());
            }

            // Save(false) keeps the write-access check but stops this update from recursing into
            // itself.
            service.Save(false);
        }

        /// <summary>
        /// DateTime.MinValue stands for an empty date: a null column reads as MinValue, and
        /// assigning MinValue stores a null.
        /// </summary>
        public override System.DateTime CompletionDate
        {
            get
            {
                if (this.IsColumnNull("CompletionDate"))
                {
                    return System.DateTime.MinValue;
                }

                return base.CompletionDate;
            }

            set
            {
                if (value == System.DateTime.MinValue)
                {
                    this.SetColumnNull("CompletionDate");
                    return;
                }

                base.CompletionDate = value;
            }
        }

        /// <summary>
        /// Same MinValue-for-null mapping as CompletionDate.
        /// </summary>
        public override System.DateTime NextDueDate
        {
            get
            {
                if (this.IsColumnNull("NextDueDate"))
                {
                    return System.DateTime.MinValue;
                }

                return base.NextDueDate;
            }

            set
            {
                if (value == System.DateTime.MinValue)
                {
                    this.SetColumnNull("NextDueDate");
                    return;
                }

                base.NextDueDate = value;
            }
        }
    }
}
