/*
 * Contract for forms that can show a promotion on request.
 */
namespace TelreRo.Common.Forms
{
    public interface IPromotionForm
    {
        void ShowPromotion(bool showHandler);
    }
}
