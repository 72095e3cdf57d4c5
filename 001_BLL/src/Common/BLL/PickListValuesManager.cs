/*
 * Exposes one pick list's values as a DataView by returning the DefaultView of
 * PickListValues.PickListDataSource.
 */
using AssetManager.BLL;
using MyGeneration.dOOdads;
using System.Data;
namespace BLL.Entities
{
    public class PickListValuesManager : IPickListValuesRepository
    {
        public DataView PickListDataSource(int pickListId, bool includeEmptyRow)
        {
            return PickListValues.PickListDataSource(pickListId, includeEmptyRow).DefaultView;
        }
    }
}
