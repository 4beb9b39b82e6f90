/*
 * Holds a date range with each end stored twice: an inclusive bound and an exclusive bound, one
 * day apart. Create derives all four from one date and one flag per end. DateTime.MinValue and
 * DateTime.MaxValue mark an open end, and both forms of that end stay at the sentinel. Membership
 * and ordering use only the inclusive bounds, while equality compares all four. The property
 * setters are independent, so only Create and SetEndDateIncluded keep each pair one day apart.
 */
using System;
using System.Diagnostics;

namespace Evderen.Services.CommonLogic.Common
{
	public struct DateInterval : IComparable
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime startDateExclude;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime startDateInclude;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime endDateExclude;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime endDateInclude;

		public DateTime StartDateExclude { get => startDateExclude; set => startDateExclude = value; }

		public DateTime StartDateInclude { get => startDateInclude; set => startDateInclude = value; }

		public DateTime EndDateExclude { get => endDateExclude; set => endDateExclude = value; }

		public DateTime EndDateInclude { get => endDateInclude; set => endDateInclude = value; }

		public void SetEndDateIncluded(DateTime date)
		{
			// The time of day is dropped: an input at 14:30 gives an inclusive end at midnight of
			// that day and an exclusive end at the next midnight.
			this.EndDateInclude = date.Date;
			this.EndDateExclude = this.EndDateInclude.AddDays(1);
		}

		public static DateInterval Create(DateTime startDate, bool isStartDateInclude, DateTime endDate, bool isEndDateInclude)
		{
			// Create keeps the time of day as given. A start marked as excluded moves the
			// inclusive start forward one day. The sentinel checks keep AddDays from running past
			// the DateTime range, which would throw ArgumentOutOfRangeException.
			return new DateInterval
			{
				StartDateInclude = startDate != DateTime.MinValue ? (isStartDateInclude ? startDate : startDate.AddDays(1)) : DateTime.MinValue,
				StartDateExclude = startDate != DateTime.MinValue ? (isStartDateInclude ? startDate.AddDays(-1) : startDate) : DateTime.MinValue,
				EndDateInclude = endDate != DateTime.MaxValue ? (isEndDateInclude ? endDate : endDate.AddDays(-1)) : DateTime.MaxValue,
				EndDateExclude = endDate != DateTime.MaxValue ? (isEndDateInclude ? endDate.AddDays(1) : endDate) : DateTime.MaxValue,
			};
		}

		public bool IsBelongToInterval(DateTime time)
		{
			// This compares full DateTime values, so when EndDateInclude is a midnight, a time
			// later on that same day is outside the interval.
			return time >= this.StartDateInclude && time <= this.EndDateInclude;
		}

		public override string ToString()
		{
			return $"[DateInterval: StartDateExclude={StartDateExclude}, StartDateInclude={StartDateInclude}, EndDateExclude={EndDateExclude}, EndDateInclude={EndDateInclude}]";
		}

		public override bool Equals(object obj)
		{
			if (obj is DateInterval)
			{
				var intervalCompareTo = (DateInterval)obj;
				return intervalCompareTo.StartDateInclude == this.StartDateInclude &&
					   intervalCompareTo.StartDateExclude == this.StartDateExclude &&
					   intervalCompareTo.EndDateInclude == this.EndDateInclude &&
					   intervalCompareTo.EndDateExclude == this.EndDateExclude;
			}
			return false;
		}

		/// <summary>
		/// Orders by inclusive start, then by inclusive end. It returns 0 when those match, even
		/// where Equals is false because an exclusive bound differs. Any non-DateInterval argument,
		/// null included, gives 1.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is DateInterval)
			{
				var intervalCompareTo = (DateInterval)obj;
				if (this.StartDateInclude > intervalCompareTo.StartDateInclude)
					return 1;
				if (this.StartDateInclude == intervalCompareTo.StartDateInclude && this.EndDateInclude > intervalCompareTo.EndDateInclude)
					return 1;
				if (this.StartDateInclude == intervalCompareTo.StartDateInclude && this.EndDateInclude == intervalCompareTo.EndDateInclude)
					return 0;
				return -1;
			}
			return 1;
		}
	}
}
