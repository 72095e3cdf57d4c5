/*
 * Builds a DataTable of depreciation rows, one per asset and period, either by calendar year or by
 * month. GetSchedules loads every asset, applies the optional row filter and walks the rows.
 * AddSchedule gets each asset's per-life-year amounts from LifeYears and spreads them over
 * periods. Its local Add rounds each amount, keeps a running total and writes only the periods
 * inside the requested window.
 */
using System;
using System.Data;
using AssetManager.BLL;

namespace BLL.Depreciation
{
    /// <summary>Depreciation schedules of the assets (purchase price less scrap value over the recovery period in years,
    /// by the asset's method; the first year follows the partial-year convention).</summary>
    public static class DepreciationCalculator
    {
        public static DataTable GetAllAnnualDepreciationSchedules(string filter, DateTime fromDate, DateTime toDate)
        {
            return GetSchedules(filter, fromDate, toDate, false);
        }

        public static DataTable GetAllMonthlyDepreciationSchedules(string filter, DateTime fromDate, DateTime toDate)
        {
            return GetSchedules(filter, fromDate, toDate, true);
        }

        private static DataTable GetSchedules(string filter, DateTime fromDate, DateTime toDate, bool monthly)
        {
            var table = new DataTable();
            table.Columns.Add("ASSETID", typeof(int));
            foreach (var name in new[] { "ASSETBARCODE", "ASSETNAME", "DEPRECIATIONMETHOD" }) table.Columns.Add(name, typeof(string));
            table.Columns.Add("PERIOD", typeof(DateTime));
            foreach (var name in new[] { "BEGINNINGBOOKVALUE", "DEPRECIATION", "ACCUMULATEDDEPRECIATION", "ENDINGBOOKVALUE" }) table.Columns.Add(name, typeof(decimal));

            var assets = new AllAssetsFieldsView();
            assets.LoadAll();
            if (!string.IsNullOrEmpty(filter)) assets.Filter = filter;
            // The do-while below handles the current row before calling MoveNext, so it needs at
            // least one row; the empty result still has all its columns.
            if (assets.RowCount == 0) return table;

            // The convention is read once for all assets; a null description becomes empty and so
            // falls to the remaining-months share.
            string convention = PartialYearConvention.Description ?? string.Empty;
            do
            {
                AddSchedule(table, assets, convention, fromDate, toDate, monthly);
            } while (assets.MoveNext());
            return table;
        }

        private static void AddSchedule(DataTable table, AllAssetsFieldsView asset, string convention, DateTime fromDate, DateTime toDate, bool monthly)
        {
            decimal cost = asset.DepreciationPurchasePrice, basis = cost - asset.DepreciationScrapValue;
            // The recovery period is rounded to whole years, with halves going to the even year,
            // and is never below 1, so 0.4 gives 1 and 7.5 gives 8.
            int life = (int)Math.Max(1, Math.Round(asset.DepreciationRecoveryPeriod));
            // A purchase price at or below scrap value leaves nothing to depreciate, so the asset
            // gets no rows.
            if (basis <= 0) return;

            string method = asset.DataRow["DEPRECIATIONMETHOD"].ToString();
            decimal[] years = LifeYears(method, cost, basis, life);
            DateTime start = asset.DepreciationInServiceDate;
            decimal accumulated = 0;

            void Add(DateTime period, decimal amount)
            {
                amount = Math.Round(amount, 2);
                // The total grows even for periods outside the window, so the first row shown
                // already includes earlier depreciation, and its beginning book value is cost less
                // that earlier total.
                accumulated += amount;
                bool inRange = monthly ? period >= new DateTime(fromDate.Year, fromDate.Month, 1) && period <= toDate
                    : period.Year >= fromDate.Year && period.Year <= toDate.Year;
                // A period whose amount rounds to zero is not written. Because each period is
                // rounded on its own, the written amounts can differ from the basis by a few
                // cents.
                if (amount == 0 || !inRange) return;
                table.Rows.Add(asset.ASSETID, asset.ASSETBARCODE, asset.ASSETNAME, method, period,
                    cost - accumulated + amount, amount, accumulated, cost - accumulated);
            }

            if (monthly)
            {
                // Monthly schedules ignore the partial-year convention. Month m uses one twelfth
                // of life-year m / 12, counted from the in-service month, so a 3-year life gives
                // 36 months and month 14 takes years[1] / 12.
                for (int month = 0; month < life * 12; month++) Add(new DateTime(start.Year, start.Month, 1).AddMonths(month), years[month / 12] / 12);
                return;
            }

            // Share of the first life-year that falls in the first calendar year.
            decimal first = convention.Contains("Half") ? 0.5m : convention.Contains("Mid Month") ? (12 - start.Month + 0.5m) / 12
                : convention.Contains("Full") ? 1m : (13 - start.Month) / 12m;
            // With share f, calendar year k gets f of life-year k plus 1 - f of life-year k - 1,
            // which is why the loop runs life + 1 years. For example, life 3 with f = 0.5 gives
            // 0.5y0, then 0.5y1 + 0.5y0, then 0.5y2 + 0.5y1, then 0.5y2. Half gives f = 0.5 and
            // Full gives 1, which makes the last year 0 so it is skipped. Mid Month with an April
            // start gives 8.5/12. Any other convention gives the months left including the start
            // month, so April gives 9/12.
            for (int year = 0; year <= life; year++)
            {
                Add(new DateTime(start.Year + year, 1, 1), (year < life ? years[year] * first : 0) + (year > 0 ? years[year - 1] * (1 - first) : 0));
            }
        }

        /// <summary>Depreciation of each year of the asset's life, by straight line, declining balance or sum of the years' digits.</summary>
        private static decimal[] LifeYears(string method, decimal cost, decimal basis, int life)
        {
            var years = new decimal[life];
            decimal book = cost, scrap = cost - basis;
            for (int year = 0; year < life; year++)
            {
                // The checks run in this order, so a name containing Sum wins over Declining, and
                // any other name is straight line. Sum of the years' digits with basis 600 and
                // life 3 gives 300, 200, 100. Declining balance takes 1.5 or 2 times book / life,
                // capped so book never drops below scrap, and the last year takes whatever is left
                // above scrap. Cost 1000, scrap 100 and life 3 at 2x give about 666.67, 222.22 and
                // 11.11.
                if (method.Contains("Sum")) years[year] = basis * (life - year) / (life * (life + 1) / 2m);
                else if (method.Contains("Declining"))
                    years[year] = year == life - 1 ? book - scrap : Math.Min(book - scrap, book * (method.Contains("150") ? 1.5m : 2m) / life);
                else years[year] = basis / life;
                book -= years[year];
            }

            return years;
        }
    }
}
