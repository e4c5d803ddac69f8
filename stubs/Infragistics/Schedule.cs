// Stand-in for the Infragistics control suite on WinForms: calendar combo over DateTimePicker.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	public enum DayOfWeekCaptionStyle { Default, AbbreviatedName, FirstLetter, ShortUppercase, SingleLetter }
	public enum MonthHeaderCaptionStyle { Default, Normal, LongUppercase, MonthName, MonthNameAndYear }
	public enum SpinIncrementUnit { Day, Days, Weeks }
	public enum ViewStyle { Default, Standard, Office2003 }

	public class DataBindingsForAppointments
	{
		public Control BindingContextControl { get; set; }
	}

	public class DataBindingsForOwners
	{
		public Control BindingContextControl { get; set; }
	}

	/// <summary>Calendar settings shared by calendar combos; the combos here only keep it.</summary>
	public class UltraCalendarInfo : Component
	{
		private readonly DataBindingsForAppointments appointments = new DataBindingsForAppointments();
		private readonly DataBindingsForOwners owners = new DataBindingsForOwners();
		public UltraCalendarInfo() { }
		public UltraCalendarInfo(IContainer container) { if (container != null) container.Add(this); }
		public DataBindingsForAppointments DataBindingsForAppointments { get { return appointments; } }
		public DataBindingsForOwners DataBindingsForOwners { get { return owners; } }
		public TimeSpan LogicalDayDuration { get; set; }
		public TimeSpan LogicalDayOffset { get; set; }
	}

	public class UltraCalendarLook : Component
	{
		public UltraCalendarLook() { }
		public UltraCalendarLook(IContainer container) { if (container != null) container.Add(this); }
		public ViewStyle ViewStyle { get; set; }
	}

	/// <summary>A DateTimePicker whose Value is an object holding a DateTime; strings are read as dates.</summary>
	public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		private readonly CalendarCombo.DateButtonsCollection dateButtons = new CalendarCombo.DateButtonsCollection();

		public UltraCalendarCombo() { Format = DateTimePickerFormat.Short; }

		public new object Value
		{
			get { return base.Value; }
			set { base.Value = ToDate(value); }
		}

		public override string Text
		{
			get { return base.Text; }
			set { if (!string.IsNullOrEmpty(value)) base.Value = ToDate(value); }
		}

		private static DateTime ToDate(object value)
		{
			if (value is DateTime) return (DateTime)value;
			// Null or DBNull gives today here, because DateTimePicker always holds a date; the
			// library's combo can hold a null value and show no date.
			if (value == null || value is DBNull) return DateTime.Today;
			string s = value.ToString().Trim();
			DateTime d;
			// The callers' dates are written TT.MM.JJJJ, whatever the culture.
			if (DateTime.TryParseExact(s, new string[] { "d.M.yyyy", "d.M.yyyy H:mm:ss", "d.M.yyyy H:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
			return DateTime.Parse(s, CultureInfo.CurrentCulture);
		}

		public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public UltraCalendarInfo CalendarInfo { get; set; }
		public UltraCalendarLook CalendarLook { get; set; }
		public CalendarCombo.DateButtonsCollection DateButtons { get { return dateButtons; } }
		public DayOfWeekCaptionStyle DayOfWeekCaptionStyle { get; set; }
		public bool FlatMode { get; set; }
		public MonthHeaderCaptionStyle MonthHeaderCaptionStyle { get; set; }
		public int NonAutoSizeHeight { get; set; }
		public SpinIncrementUnit SpinButtonIncrement { get; set; }
		public bool WeekNumbersVisible { get; set; }
	}
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	public class DateButton
	{
		public string Caption { get; set; }
	}

	public class DateButtonsCollection : CollectionBase
	{
		public void Add(DateButton button) { List.Add(button); }
		public void AddRange(DateButton[] buttons) { foreach (DateButton b in buttons) List.Add(b); }
	}
}
