/*
 * Maps statistic enums to the chart kinds they allow and to localized titles. Every title is read
 * from Text.Current at call time, so it follows whatever texts are current then. Every switch
 * throws Exception("Wrong type") for a value it does not list, so a new enum member needs a
 * matching case in each method here.
 */
using EvdeRen.Data;
using System;
using System.Collections.Generic;

namespace Logic.Extensions
{
    public static class StatisticEnumsExtensions
    {
        /// <summary>
        /// Column is always the first element, so callers that take First() as a fallback get
        /// Column. Only Expenses and Incomes add Pie, which matches PieChartAvalible in
        /// StatisticOptionsManager.
        /// </summary>
        public static IEnumerable<Data.Statistics.ChartType> AvailableChartTypes(this Data.Statistics.StatisticType type)
        {
            switch (type)
            {
                case Data.Statistics.StatisticType.IncomesAndExpenses:
                case Data.Statistics.StatisticType.Account:
                case Data.Statistics.StatisticType.NetWorth:
                case Data.Statistics.StatisticType.ExpensesTags:
                case Data.Statistics.StatisticType.IncomesTags:
                    return new[] {Data.Statistics.ChartType.Column};
                case Data.Statistics.StatisticType.Expenses:
                case Data.Statistics.StatisticType.Incomes:
                    return new[] {Data.Statistics.ChartType.Column, Data.Statistics.ChartType.Pie};
                default:
                    throw new Exception("Wrong type");
            }
        }

        /// <summary>
        /// The extra series a statistic offers, its default first (the one
        /// StatisticOptionsManager picks for it); Summary, which every chart kind leads to, last.
        /// </summary>
        public static IEnumerable<Data.Statistics.AdditionalStatisticType> AvailableAdditionalStatistic(this Data.Statistics.StatisticType type)
        {
            switch (type)
            {
                case Data.Statistics.StatisticType.IncomesAndExpenses:
                case Data.Statistics.StatisticType.Expenses:
                case Data.Statistics.StatisticType.Incomes:
                    return new[] {Data.Statistics.AdditionalStatisticType.Budget, Data.Statistics.AdditionalStatisticType.Average,
                        Data.Statistics.AdditionalStatisticType.Summary};
                case Data.Statistics.StatisticType.Account:
                case Data.Statistics.StatisticType.NetWorth:
                case Data.Statistics.StatisticType.ExpensesTags:
                case Data.Statistics.StatisticType.IncomesTags:
                    return new[] {Data.Statistics.AdditionalStatisticType.Average, Data.Statistics.AdditionalStatisticType.Summary};
                default:
                    throw new Exception("Wrong type");
            }
        }

        /// <summary>
        /// Summary is titled with the Percents text rather than a text named after it.
        /// </summary>
        public static string ToTitle(this Data.Statistics.AdditionalStatisticType type)
        {
            switch (type)
            {
                case Data.Statistics.AdditionalStatisticType.Average:
                    return EvdeRen.Data.Text.Current.Average1;
                case Data.Statistics.AdditionalStatisticType.Maximum:
                    return EvdeRen.Data.Text.Current.Maximum;
                case Data.Statistics.AdditionalStatisticType.Minimum:
                    return EvdeRen.Data.Text.Current.Minimum;
                case Data.Statistics.AdditionalStatisticType.Summary:
                    return EvdeRen.Data.Text.Current.Percents;
                case Data.Statistics.AdditionalStatisticType.Budget:
                    return EvdeRen.Data.Text.Current.Budget;
                case Data.Statistics.AdditionalStatisticType.Total:
                    return EvdeRen.Data.Text.Current.Total;
                default:
                    throw new Exception("Wrong type");
            }
        }

        /// <summary>
        /// Short title. Expenses and Incomes get the categories text and the two tag kinds get the
        /// tags text. IncomesAndExpenses, NetWorth and Account get an empty string, so callers must
        /// handle an empty title.
        /// </summary>
        public static string ToTitle(this Data.Statistics.StatisticType type)
        {
            switch (type)
            {
                case Data.Statistics.StatisticType.IncomesAndExpenses:
                case Data.Statistics.StatisticType.NetWorth:
                    return string.Empty;
                case Data.Statistics.StatisticType.Expenses:
                case Data.Statistics.StatisticType.Incomes:
                    return EvdeRen.Data.Text.Current.Categories;
                case Data.Statistics.StatisticType.ExpensesTags:
                case Data.Statistics.StatisticType.IncomesTags:
                    return EvdeRen.Data.Text.Current.Tags;
                case Data.Statistics.StatisticType.Account:
                    return string.Empty;
                default:
                    throw new Exception("Wrong type");
            }
        }

        /// <summary>
        /// Full title. Each tag kind shares the title of its category kind; for example,
        /// ExpensesTags gets the same ExpenseLbl text as Expenses. Account uses InStock.
        /// </summary>
        public static string ToDetailedTitle(this Data.Statistics.StatisticType type)
        {
            switch (type)
            {
                case Data.Statistics.StatisticType.IncomesAndExpenses:
                    return EvdeRen.Data.Text.Current.IncomesAndExpenses;
                case Data.Statistics.StatisticType.NetWorth:
                    return EvdeRen.Data.Text.Current.NetWorth;
                case Data.Statistics.StatisticType.Expenses:
                case Data.Statistics.StatisticType.ExpensesTags:
                    return EvdeRen.Data.Text.Current.ExpenseLbl;
                case Data.Statistics.StatisticType.Incomes:
                case Data.Statistics.StatisticType.IncomesTags:
                    return EvdeRen.Data.Text.Current.Incomes;
                case Data.Statistics.StatisticType.Account:
                    return EvdeRen.Data.Text.Current.InStock;
                default:
                    throw new Exception("Wrong type");
            }
        }

        /// <summary>
        /// None gets the YourPeriod text. None is the period that StatisticOptionsManager.Reset
        /// sets, so this title is shown until another period is chosen.
        /// </summary>
        public static string ToTitle(this Data.Statistics.StatisticPeriodType type)
        {
            switch (type)
            {
                case Data.Statistics.StatisticPeriodType.Day:
                    return EvdeRen.Data.Text.Current.Days;
                case Data.Statistics.StatisticPeriodType.Week:
                    return EvdeRen.Data.Text.Current.Weeks;
                case Data.Statistics.StatisticPeriodType.Month:
                    return EvdeRen.Data.Text.Current.Months;
                case Data.Statistics.StatisticPeriodType.Quartal:
                    return EvdeRen.Data.Text.Current.Quartals;
                case Data.Statistics.StatisticPeriodType.Year:
                    return EvdeRen.Data.Text.Current.Years;
                case Data.Statistics.StatisticPeriodType.None:
                    return EvdeRen.Data.Text.Current.YourPeriod;
                default:
                    throw new Exception("Wrong type");
            }
        }
    }
}
