/*
 * Shared state for a promotion: its name, the settings key that holds its last-shown date, its
 * form, its repeat interval in days and its first-show offset.
 */
using System.Windows.Forms;

namespace TelreRo.Common.Services.PromotionsService;

public abstract class BasePromotion : IPromotion
{
    public string Name { get; set; }
    public string AppSettingsName { get; set; }

    public Form View { get; set; }

    public int Frequency { get; set; }
    public int ShowFirstOnDay { get; set; }
}
