/*
 * Returns a pick list's values as a DataView, with an empty-row flag.
 */
using System.Data;

namespace BLL.Entities
{
    public interface IPickListValuesRepository
    {
        DataView PickListDataSource(int pickListId, bool includeEmptyRow);
    }
}
