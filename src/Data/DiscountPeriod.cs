using System;
using System.Collections.Generic;

namespace Brarovo.Data {
	public class DiscountPeriod : NamedEntity {
		public DiscountPeriod( Guid id, LocalizableValue name ) {
			Id = id;
			Name = name;
		}

		public List<PeriodScheduleItem> Periods { get; } = new List<PeriodScheduleItem>();
	}

	/// <summary>One time range of a period on the given week days; an End of zero means the end of the day.</summary>
	public sealed class PeriodScheduleItem {
		public PeriodScheduleItem( TimeSpan begin, TimeSpan end, HashSet<WeekDays> daysOfWeek ) {
			Begin = begin;
			End = end;
			DaysOfWeek = daysOfWeek;
		}

		public TimeSpan Begin { get; }
		public TimeSpan End { get; }
		public HashSet<WeekDays> DaysOfWeek { get; }
	}

	/// <summary>A day of the week; equal by the day.</summary>
	public sealed class WeekDays {
		private readonly DayOfWeek day;

		private WeekDays( DayOfWeek day ) {
			this.day = day;
		}

		public static WeekDays FromDayOfWeek( DayOfWeek day ) => new WeekDays( day );

		public DayOfWeek ToDayOfWeek() => day;

		public override bool Equals( object obj ) => obj is WeekDays other && other.day == day;
		public override int GetHashCode() => (int)day;
	}
}
