/*
 * Single-method contract that reports a total record count as an int.
 */
namespace BLL.Entities
{
    public interface ITotalRecordCounter
    {
        int GetTotalRecordCount();
    }
}
