/*
 * Turns a three-cell Spinner into a date picker. SetAttribute forces three cells, lets the style
 * decide which cell holds the year, month and day, fills the year and month ranges, and subscribes
 * handlers. A month or year change recomputes the day range: 31 or 30 days, or 28 or 29 for
 * February by the leap-year rule. Any cell change raises DateChangedEvent with the three values
 * parsed from the cells' text.
 */
using System;
using Tizen.Applications;
using Tizen.TV.HaloBinder;
using Tizen.TV.Halo;

namespace Tizen.TV.Halo
{
	public class DatePicker : Spinner
	{
		
		/// <summary>
		/// Positions of the cells in Spinners, set by ApplyFormat from the style; Year, Month, Day
		/// and the range handlers read the cells through them.
		/// </summary>
		private int dayIndex;
		private int yearIndex;
		private int monthIndex;
		/// <summary>
		/// Captured once at construction; it supplies the defaults when InitialYear, InitialMonth
		/// or InitialDay is 0 or less.
		/// </summary>
		private DateTime date = DateTime.Now;
		private Attributes datePickerAttr = null;

		public delegate void DateChangedHandler(int year, int month, int day);
		public event DateChangedHandler DateChangedEvent;

		public enum  DatePickerStyle
		{
			YearMonthDay,
			MonthDayYear,
			DayMonthYear}
		;

		public DatePicker () :base()
		{
			HaloLogger.Log ("[------ enter into DatePicker default constructor ------]");
		}

		public DatePicker (String style):base ()
		{
			HaloLogger.Log ("[------ enter into DatePicker constructor with style parameter ------]");
			Attributes attr = Style.Instance.GetAttribute (style) as Attributes;
			if (attr != null) {
				SetAttribute (attr);
			}
		}

		public DatePicker (Attributes attr) : base ()
		{
			if (attr != null) {
				HaloLogger.Log ("[------ enter into DatePicker constructor with attribute parameter ------]");
				SetAttribute (attr);
			} 
		}

		/// <summary>
		/// Parses the cell's displayed text with Convert.ToInt32, so the year format must produce
		/// plain digits; {0:D4} turns 995 into 0995, which still parses back to 995.
		/// </summary>
		public int Year
		{
			get {
				return Convert.ToInt32(Spinners[yearIndex].ContentText);
			}
			set {
				Spinners[yearIndex].ContentText = value.ToString();
			}
		}

		public int Month
		{
			get {
				return Convert.ToInt32(Spinners[monthIndex].ContentText);
			}
			set {
				Spinners[monthIndex].ContentText = value.ToString();
			}
		}

		public int Day
		{
			get {
				return Convert.ToInt32(Spinners[dayIndex].ContentText);
			}
			set {
				Spinners[dayIndex].ContentText = value.ToString();
			}
		}

		public void SetAttribute (Attributes attr)
		{
			HaloLogger.Log ("[------ enter into DatePicker SetAttribute ------]");
			// Three cells are forced before the base setup because Spinners[0] to Spinners[2] are
			// indexed right after it; this also changes the caller's attributes object.
			attr.SpinCellCount = 3;
			datePickerAttr = attr;
			base.SetAttribute (attr);
			ApplyFormat (attr);
			Spinners[0].ValueChangeEvent += DateChange;
			Spinners[1].ValueChangeEvent += DateChange;
			Spinners[2].ValueChangeEvent += DateChange;

		}

		/// <summary>
		/// Hides Spinner.UpdateAttrs; only a format that is not null replaces a cell's format.
		/// </summary>
		new public void UpdateAttrs (Attributes attr)
		{
			HaloLogger.Log ("[------ enter into DatePicker UpdateAttrs ------]");
			base.UpdateAttrs (attr);
			if (attr.YearFormat != null) {
				Spinners [yearIndex].Format = attr.YearFormat;
			}
			if (attr.MonthFormat != null) {
				Spinners [monthIndex].Format = attr.MonthFormat;
			}
			if (attr.DayFormat != null) {
				Spinners [dayIndex].Format = attr.DayFormat;
			}

		}

		private void ApplyFormat (Attributes attr)
		{
			HaloLogger.Log ("[------ enter into DatePicker ApplyFormat ------]");
			// A value of 0 or less falls back to today's year or month.
			int year = attr.InitialYear > 0 ? attr.InitialYear : date.Year; 
			int month = attr.InitialMonth > 0 ? attr.InitialMonth : date.Month;
			switch (attr.Style) {
			case DatePickerStyle.YearMonthDay:
				dayIndex = 2;
				yearIndex = 0;
				monthIndex = 1;
				Spinners [1].ValueChangeEvent += MonthValueHandler;
				Spinners [0].ValueChangeEvent += YearValueHandler;

				SetFormatValuesByIndex (0, attr.YearFormat, attr.YearRange, year);
				SetFormatValuesByIndex (1, attr.MonthFormat, new object[] {
					1,
					12
				}, month);
				break;
			case DatePickerStyle.DayMonthYear:
				dayIndex = 0;
				yearIndex = 2;
				monthIndex = 1;
				Spinners [1].ValueChangeEvent += MonthValueHandler;
				Spinners [2].ValueChangeEvent += YearValueHandler;

				SetFormatValuesByIndex (1, attr.MonthFormat, new object[] {
					1,
					12
				}, month);
				SetFormatValuesByIndex (2, attr.YearFormat, attr.YearRange, year);
				// In this style the day cell's range is filled here, from the initial month.
				MonthValueHandler (Spinners [1], month);
				break;
			case DatePickerStyle.MonthDayYear:
				dayIndex = 1;
				yearIndex = 2;
				monthIndex = 0;
				Spinners [0].ValueChangeEvent += MonthValueHandler;
				Spinners [2].ValueChangeEvent += YearValueHandler;

				SetFormatValuesByIndex (2, attr.YearFormat, attr.YearRange, year);
				SetFormatValuesByIndex (0, attr.MonthFormat, new object[] {
					1,
					12
				}, month);

				break;
			default:
				break;
			}
		}
		private void YearValueHandler (object sender, object currentValue)
		{
			int month = Convert.ToInt32 (Spinners [monthIndex].ContentText);
			if (month == 2) {
				CheckFebruary ();
			}
		}
		private void MonthValueHandler (object sender, object currentValue)
		{
			int day = Convert.ToInt32 (Spinners [dayIndex].ContentText);
			// A day cell that parses to 0 takes InitialDay instead, or today's day when InitialDay
			// is not set.
			day = day == 0 ? (datePickerAttr.InitialDay > 0 ? datePickerAttr.InitialDay : date.Day) : day;

			switch (Convert.ToInt32 (currentValue)) {
			case 1:
			case 3:
			case 5:
			case 7:
			case 8:
			case 10:
			case 12:
				SetFormatValuesByIndex (dayIndex, datePickerAttr.DayFormat, new object[] {
					1,
					31
				}, day);
				break;
			case 4:
			case 6:
			case 9:
			case 11:
				// Day 31 becomes 30 in a 30-day month.
				if (day == 31) {
					day = 30;
				}
				SetFormatValuesByIndex (dayIndex, datePickerAttr.DayFormat, new object[] {
					1,
					30
				}, day);
				break;
			case 2:
				CheckFebruary ();
				break;
			default:
				break;
			
			}
		}

		private void CheckFebruary ()
		{
			int year = Convert.ToInt32 (Spinners [yearIndex].ContentText);
			int day = Convert.ToInt32 (Spinners [dayIndex].ContentText);
			// A leap year is divisible by 400, or by 4 but not by 100; 2000 and 2024 give 29 days,
			// 1900 gives 28. A day above the limit is clamped before the range is reset, and then
			// the cell is refreshed.
			if (((year % 100 == 0) && (year % 400 == 0)) || ((year % 100 != 0) && (year % 4 == 0))) {
				if (day > 29) {
					day = 29;
				}
				SetFormatValuesByIndex (dayIndex, datePickerAttr.DayFormat, new object[] {
					1,
					29
				}, day);
				Spinners [dayIndex].UpdateValue ();
			} else {
				if (day > 28) {
					day = 28;
				}
				SetFormatValuesByIndex (dayIndex, datePickerAttr.DayFormat, new object[] {
					1,
					28
				}, day);
				Spinners [dayIndex].UpdateValue ();
			}
		}

		/// <summary>
		/// Reads all three cells at the moment of the change.
		/// </summary>
		private void DateChange (object sender, object currentValue)
		{
			if (DateChangedEvent != null) {
				DateChangedEvent (this.Year, this.Month, this.Day);
			}

		}

		new public class Attributes : Spinner.Attributes
		{
			public DatePickerStyle Style;
			public string YearFormat = "{0:D4}";
			public string MonthFormat = "{0:D2}";
			public string DayFormat = "{0:D2}";
			public int InitialYear = 0;
			public int InitialMonth = 0;
			public int InitialDay = 0;
			/// <summary>
			/// Passed as the year cell's range; the default runs from 1971 to 2099.
			/// </summary>
			public object[] YearRange = new object[]{ 1971, 2099 };

		}

	}
}
