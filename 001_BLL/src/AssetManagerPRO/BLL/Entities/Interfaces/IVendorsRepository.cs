/*
 * Single-method contract that supplies vendor data as a DataView for a combo.
 */
using System.Data;

namespace BLL.Entities
{
    public interface IVendorsRepository
    {
        DataView GetDataForVendorsCombo();
    }
}
