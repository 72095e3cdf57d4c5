/*
 * Decides which promotion to show, based on the last-shown dates kept in application settings. For
 * each promotion from the factory, an unset date is set so that the first showing falls
 * ShowFirstOnDay days from today. A stored date at least Frequency days old shows the promotion,
 * and the loop stops after one promotion is shown. When a test object is attached, the stored
 * dates are appended to its DebugResult and the form is shown with showHandler false.
 */
using System;
using TelreRo.Common.Forms;
using TelreRo.Common.Services.IntegrationTests;

namespace TelreRo.Common.Services.PromotionsService;

public class PromotionsManager
{
    private readonly IPromotionsFactory _promotionsFactory;

    public PromotionsManager(IPromotionsFactory promotionsFactory, IIntegrationTest promotionsManagerTest)
    {
        _promotionsFactory = promotionsFactory;
        PromotionsManagerTest = promotionsManagerTest;
    }

    public IIntegrationTest PromotionsManagerTest { get; set; }

    public void ShowPromotions()
    {
        // When IsRemoteSession is true, promotions are skipped unless a test object is attached.
        if (Environment.IsRemoteSession() && PromotionsManagerTest == null)
        {
            return;
        }

        foreach (var promotion in _promotionsFactory.Promotions)
        {
            var noDateSet = DateTime.MinValue;
            var lastTimeShown = (DateTime)_promotionsFactory.ApplicationSettings[promotion.AppSettingsName];

            if (lastTimeShown == noDateSet)
            {
                InitializePromotionShownDate(promotion);
                continue;
            }

            // Counts whole days between today and the stored date. Example: a date stored 10 days
            // ago with Frequency 7 gives 10 >= 7, so the promotion is shown.
            var hoursElapsedSinceLastShown = DateTime.Today.Subtract(lastTimeShown).Days;
            var promotionFrequency = promotion.Frequency;
            if (hoursElapsedSinceLastShown >= promotionFrequency)
            {
                if (ShowPromotion(promotion))
                {
                    break;
                }
            }
        }
    }

    private void InitializePromotionShownDate(IPromotion promotion)
    {
        // Example: Frequency 30 and ShowFirstOnDay 7 store today minus 23 days, so the promotion
        // becomes due 7 days from now.
        _promotionsFactory.ApplicationSettings[promotion.AppSettingsName] = DateTime.Today.AddDays(-(promotion.Frequency - promotion.ShowFirstOnDay));
        _promotionsFactory.ApplicationSettings.Save();

        AddTestResult(promotion.Name, DateTime.Today.AddDays(-(promotion.Frequency - promotion.ShowFirstOnDay)));
    }

    private bool ShowPromotion(IPromotion promotionToShow)
    {
        bool showHandler = PromotionsManagerTest == null;
        _promotionsFactory.ApplicationSettings[promotionToShow.AppSettingsName] = DateTime.Today;
        _promotionsFactory.ApplicationSettings.Save();
        ((IPromotionForm)promotionToShow.View).ShowPromotion(showHandler);

        AddTestResult(promotionToShow.Name, DateTime.Today);

        return true;
    }

    private void AddTestResult(string promotionName, DateTime lastShownDate)
    {
        if (PromotionsManagerTest == null)
        {
            return;
        }

        try
        {
            PromotionsManagerTest.DebugResult += string.Format(PromotionsManagerTest.FormatString, promotionName, lastShownDate);
        }
        catch (Exception ex)
        {
            PromotionsManagerTest.DebugResult += ex.ToString();
        }
    }
}
