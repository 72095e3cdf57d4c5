/*
 * Writes a data validation report through the text logger. It writes a header that starts a fresh
 * file, then one entry per data fetcher listing its errors or stating that none were found, then a
 * closing line.
 */
using System;
using System.Collections.Generic;

namespace TelreRo.Common.Services;

public class ValidationReporterService
{
    private readonly ITextFileLoggerService _logger;

    public ValidationReporterService(ITextFileLoggerService logger)
    {
        _logger = logger;
    }

    public void GenerateValidationReport(IEnumerable<IDataFetcher> dataFetchers)
    {
        // Passing true overwrites the log file, so each report replaces the previous one; every
        // later line is appended.
        _logger.Log("--------------------------", true);
        _logger.Log("  DATA VALIDATION REPORT", false);
        _logger.Log("--------------------------" + Environment.NewLine, false);

        foreach (var dataFetcher in dataFetchers)
        {
            var validationResults = dataFetcher.GetDataValidationErrors();
            if (!string.IsNullOrEmpty(validationResults))
            {
                _logger.Log($"Validation errors for {dataFetcher.TypeOfData}:\n{validationResults}");
            }
            else
            {
                _logger.Log($"No validation errors found for {dataFetcher.TypeOfData}.");
            }
        }

        _logger.Log("End of Validation Report.");
    }
}
