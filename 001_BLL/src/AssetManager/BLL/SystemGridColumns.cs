/*
 * Extends _SystemGridColumns on the shared TelreRo connection and gives a null ColumnOrder a
 * default value.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class SystemGridColumns : AssetManager.DAL._SystemGridColumns
	{
        public SystemGridColumns()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;;
        }

        public override short ColumnOrder
        {
            get
            {
                // A null ColumnOrder reads as 1. The setter stores values unchanged, so reading
                // never writes the default back.
                if (IsColumnNull("ColumnOrder"))
                    return 1;
                else
                    return base.ColumnOrder;
            }

            set
            {
                base.ColumnOrder = value;
            }
        }

	}
}
