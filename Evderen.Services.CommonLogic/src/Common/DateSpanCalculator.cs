/*
 * Counts whole months between two dates in either order: the calendar months apart, minus one when
 * the start's day exceeds the end's.
 */
using System;

namespace Evderen.Services.CommonLogic.Common
{
	public class DateSpanCalculator : IDateSpanCalculator
	{
		public DateSpanCalculator()
		{}

		public int TotalMonth(DateTime start, DateTime end)
		{
			var difference = Math.Abs((start.Year - end.Year)*12 + start.Month - end.Month);
			difference += start.Day > end.Day ? -1 : 0;
			return difference;
		}
	}
}
