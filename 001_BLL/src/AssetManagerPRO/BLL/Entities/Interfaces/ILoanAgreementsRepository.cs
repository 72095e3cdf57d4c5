/*
 * Single-method contract returning loan agreements data as a DataView.
 */
using System.Data;

namespace BLL.Entities
{
    public interface ILoanAgreementsRepository
    {
        DataView GetDataForLoanAgreements();
    }
}
