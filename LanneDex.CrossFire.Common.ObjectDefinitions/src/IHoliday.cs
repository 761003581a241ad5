using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IHoliday Interface

	/// <summary>
	/// The interface definition for the Holiday Object.
	/// </summary>
	[ComVisible(true), Guid("33FF0004-A068-4bc3-A343-E59D7FC804D3")]
	public interface IHoliday : IObject, IDataServiceObject
	{

		/// <summary>
		/// Gets or sets the Description for the Holiday object.
		/// </summary>
		string Description
		{
			// Free-text description of the holiday.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Enabled for the Holiday object.
		/// </summary>
		bool Enabled
		{
			// When false, the holiday is kept but marked as not enabled.
			get;
			set;
		}

		/// <summary>
		/// Represents the day occurrence e.g: 4th (occurrence), monday (day of the week)
		/// </summary>
		DayOccurrenceTypes DayOccurrence {get;set;}

		/// <summary>
		/// Contains bit encoded values for the months of the year.
		/// </summary>
		short MonthsOfYear { get; set; }

		/// <summary>
		/// Represents the day of the month e.g. 15
		/// </summary>
		short DayOfMonth { get; set; }

		/// <summary>
		/// Start DateTime. Only used when (weekly) range is defined.
		/// </summary>
		DateTime StartDateTime { get; set; }

		/// <summary>
		/// End DateTime. Only used when (weekly) range is defined.
		/// </summary>
		DateTime EndDateTime {get;set;}

		/// <summary>
		/// A bit encoded flag field representing the days of the week.
		/// </summary>
		DaysOfWeekTypes DayOfWeek { get; set; }

		/// <summary>
		/// Determines whether the specified dayOfWeek is selected in the week.
		/// </summary>
		/// <param name="dayOfWeek">The dayOfWeek.</param>
		/// <returns>
		/// <c>true</c> if the specified day of week is selected; otherwise, <c>false</c>.
		/// </returns>
		bool DayIsSelected(DaysOfWeekTypes dayOfWeek);

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is day of the week friday.
		/// </summary>
		/// <value><c>true</c> if friday; otherwise, <c>false</c>.</value>
		bool Friday{get;set;}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is day of the week monday.
		/// </summary>
		/// <value><c>true</c> if monday; otherwise, <c>false</c>.</value>
		bool Monday { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is day of the week saturday.
		/// </summary>
		/// <value><c>true</c> if saturday; otherwise, <c>false</c>.</value>
		bool Saturday { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is day of the week sunday.
		/// </summary>
		/// <value><c>true</c> if sunday; otherwise, <c>false</c>.</value>
		bool Sunday { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is day of the week thursday.
		/// </summary>
		/// <value><c>true</c> if thursday; otherwise, <c>false</c>.</value>
		bool Thursday { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is day of the week tuesday.
		/// </summary>
		/// <value><c>true</c> if tuesday; otherwise, <c>false</c>.</value>
		bool Tuesday { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is day of the week wednesday.
		/// </summary>
		/// <value><c>true</c> if wednesday; otherwise, <c>false</c>.</value>
		bool Wednesday { get; set; }

		/// <summary>
		/// Gets or sets the type of recurrence when a holiday occur.
		/// </summary>
		HolidayRecurrenceTypes RecurrenceType { get; set; }

		/// <summary>
		/// Gets or sets the recurrence pattern for the Holiday.
		/// </summary>
		HolidayRecurrencePattern RecurrencePattern { get; set; }

		/// <summary>
		/// Gets or sets the end of the holiday period.
		/// </summary>
		DateTime End { get; set; }

		/// <summary>
		/// Gets or sets the start of the holiday period.
		/// </summary>
		DateTime Start { get; set; }

		/// <summary>
		/// Gets the duration of the holiday period.
		/// </summary>
		TimeSpan Duration { get; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in january.
		/// </summary>
		/// <value><c>true</c> if january; otherwise, <c>false</c>.</value>
		bool January { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in february.
		/// </summary>
		/// <value><c>true</c> if february; otherwise, <c>false</c>.</value>
		bool February { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in march.
		/// </summary>
		/// <value><c>true</c> if march; otherwise, <c>false</c>.</value>
		bool March { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in april.
		/// </summary>
		/// <value><c>true</c> if april; otherwise, <c>false</c>.</value>
		bool April { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in may.
		/// </summary>
		/// <value><c>true</c> if may; otherwise, <c>false</c>.</value>
		bool May { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in june.
		/// </summary>
		/// <value><c>true</c> if june; otherwise, <c>false</c>.</value>
		bool June { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in july.
		/// </summary>
		/// <value><c>true</c> if july; otherwise, <c>false</c>.</value>
		bool July { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in august.
		/// </summary>
		/// <value><c>true</c> if august; otherwise, <c>false</c>.</value>
		bool August { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in  september.
		/// </summary>
		/// <value><c>true</c> if september; otherwise, <c>false</c>.</value>
		bool September { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in october.
		/// </summary>
		/// <value><c>true</c> if october; otherwise, <c>false</c>.</value>
		bool October { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in november.
		/// </summary>
		/// <value><c>true</c> if november; otherwise, <c>false</c>.</value>
		bool November { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Holiday"/> is month that occurs in december.
		/// </summary>
		/// <value><c>true</c> if december; otherwise, <c>false</c>.</value>
		bool December { get; set; }

		/// <summary>
		/// Indicates the day of the month on which the holiday occurs.
		/// </summary>
		short HolidayDayOfMonth { get; set; }

		/// <summary>
		/// Gets or sets way in which the occurrence of holiday is indicated. For example
		/// there are different ways to specify: "Second Monday".
		/// </summary>
		DayOccurrenceTypes HolidayDayOccurrence { get; set; }
	}
	#endregion
}
