/*
 * Declares contracts for services in several namespaces: text logging, data fetching with
 * validation errors, opening an email client, integration tests with debug and display results,
 * and promotions shown as forms and tied to application settings. These are interfaces only, so
 * the behavior comes from their implementers.
 */
namespace TelreRo.Common.Services
{
    public interface ITextFileLoggerService
    {
        void Log(string textToLog, bool createFile = false);
    }

    public interface IDataFetcher
    {
        string TypeOfData { get; }
        string GetDataValidationErrors();
    }
}

namespace TelreRo.Common.Services.EmailClientService
{
    using System;
    using System.Collections.Generic;

    public interface IEMailClientOpener
    {
        void Open(EmailClientMessage clientMessage);
    }

    public interface IEmailClientService
    {
        /// <summary>
        /// OpenEmailClient returns nothing, so the outcome is reported through the settable Success
        /// and Errors properties.
        /// </summary>
        bool Success { get; set; }
        List<Exception> Errors { get; set; }
        void OpenEmailClient(EmailClientMessage message);
    }
}

namespace TelreRo.Common.Services.IntegrationTests
{
    public interface IIntegrationTest
    {
        string Name { get; set; }
        string DebugResult { get; set; }
        string DisplayResult { get; set; }
        string FormatString { get; }
        void ClearResults();
    }
}

namespace TelreRo.Common.Services.PromotionsService
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.Windows.Forms;

    public interface IPromotion
    {
        string Name { get; set; }
        string AppSettingsName { get; set; }
        Form View { get; set; }
        int Frequency { get; set; }
        int ShowFirstOnDay { get; set; }
    }

    public interface IPromotionsFactory
    {
        IEnumerable<IPromotion> Promotions { get; }
        SettingsBase ApplicationSettings { get; }
    }
}
