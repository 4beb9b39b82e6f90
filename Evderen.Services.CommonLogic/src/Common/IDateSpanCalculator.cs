/*
 * Declares whole-month counting between two dates, which BudgetingPeriodService uses for
 * month-based periods.
 */
using System;

namespace Evderen.Services.CommonLogic.Common
{
	public interface IDateSpanCalculator
	{
		int TotalMonth(DateTime start, DateTime end);
	}
}
