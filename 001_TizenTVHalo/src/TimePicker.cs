/*
 * Builds a time picker on a Spinner with two cells, hour and minute, for the 24-hour style, or
 * three cells, adding an AM/PM cell, for the 12-hour styles. SetAttribute sets the cell count and
 * applies the base attributes. ApplyFormat then picks the hour and minute cell indexes and their
 * ranges and starting values. After that, the cells' value change events are subscribed to
 * TimeChange. TimeChange turns the cell texts back into a 24-hour hour and raises
 * TimeChangedEvent. Hour and Minute read and write cell text through the indexes ApplyFormat
 * chose.
 */
using System;

namespace Tizen.TV.Halo
{
    public class TimePicker : Spinner
    {
        public enum TimePickerStyle
        {
            TwentyFourPattern,               //!< HH:mm
            TwelvePatternTimeInFront,        //!< AM hh:mm
            TwelvePatternTimeInRear          //!< hh:mm AM
        }

        public delegate void TimeChangedHandler(int hour, int minute);

        public class Attributes : Spinner.Attributes
        {
            public TimePickerStyle Style;                      //!< time picker display style
            public String HourFormat = "{0:D2}";               //!< string format for hour
            public String MinuteFormat = "{0:D2}";             //!< string format for minute
            public String AMPMFormat = "{0:G}";                //!< string format for AM/PM
            public int InitialHour = 0;                        //!< set the intial Hour
            public int InitialMinute = 0;                      //!< set the intial Minute
            public String[] NoonBeside = new String[] {"AM", "PM"}; //!< string format for AM/PM
        }

        private TimePicker.Attributes timePickerAttr = null;
        private int hourIndex = 0;
        private int minuteIndex = 0;

        /// <summary>
        /// Private delegate behind TimeChangedEvent; TimeChange calls it only when at least one
        /// handler is attached.
        /// </summary>
        TimeChangedHandler timeChangeHandler = null;
        public event TimeChangedHandler TimeChangedEvent
        {
            add
            {
                timeChangeHandler += value;
            }
            remove
            {
                timeChangeHandler -= value;
            }
        }

        /// <summary>
        /// get or set hour
        /// </summary>
        public int Hour
        {
            get
            {
                // Convert.ToInt32 parses the cell text, so a cell text that isn't an integer
                // throws FormatException. The index is only meaningful after SetAttribute has run
                // ApplyFormat.
                return Convert.ToInt32(Spinners[hourIndex].ContentText);
            }
            set
            {
                // Writes the plain number text, with no HourFormat applied.
                Spinners[hourIndex].ContentText = value.ToString();
            }
        }

        /// <summary>
        /// get or set minute
        /// </summary>
        public int Minute
        {
            get
            {
                return Convert.ToInt32(Spinners[minuteIndex].ContentText);
            }
            set
            {
                Spinners[minuteIndex].ContentText = value.ToString();
            }
        }

        public TimePicker()
        {
            HaloLogger.Log("[------ enter into TimePicker default constructor ------]");
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="style"> set the timepicker style </param>
        public TimePicker(string style)
        {
            HaloLogger.Log("[------ enter into TimePicker constructor with style parameter ------]");
            // A style that is missing, or that isn't TimePicker attributes, leaves the picker
            // without cells set up.
            TimePicker.Attributes attr = Style.Instance.GetAttribute(style) as TimePicker.Attributes;

            if (attr != null)
            {
                SetAttribute(attr);
            }
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="attr"> set the timepicker attributes </param>
        public TimePicker(TimePicker.Attributes attr)
        {
            HaloLogger.Log("[------ enter into TimePicker constructor with attribute parameter ------]");
            if (attr != null)
            {
                SetAttribute(attr);
            }
        }

        /// <summary>
        /// set attribute
        /// </summary>
        /// <param name="attr"></param>
        public void SetAttribute(TimePicker.Attributes attr)
        {
            HaloLogger.Log("[------ enter into TimePicker SetAttribute ------]");
            if (attr.Style == TimePickerStyle.TwentyFourPattern)
            {
                // The cell count is written into the caller's attributes before base.SetAttribute
                // receives them.
                attr.SpinCellCount = 2;
            }
            else
            {
                attr.SpinCellCount = 3;
            }
            timePickerAttr = attr;
            base.SetAttribute(attr);
            ApplyFormat();
            // Subscribed after ApplyFormat has written the initial values, so those first writes
            // are not seen by these handlers.
            Spinners[hourIndex].ValueChangeEvent += new SpinnerCell.ValueChangeHandler(TimeChange);
            Spinners[minuteIndex].ValueChangeEvent += new SpinnerCell.ValueChangeHandler(TimeChange);
            if (attr.Style != TimePickerStyle.TwentyFourPattern)
            {
                // 3 - hourIndex - minuteIndex is the AM/PM cell: indexes 0 and 1 give 2, and 1 and
                // 2 give 0.
                Spinners[3 - hourIndex - minuteIndex].ValueChangeEvent += new SpinnerCell.ValueChangeHandler(TimeChange);
            }
        }

        public void UpdateAttrs(TimePicker.Attributes attr)
        {
            HaloLogger.Log("[------ enter into TimePicker UpdateAttrs ------]");
            base.UpdateAttrs(attr);
            
            // Only the hour and minute formats are re-applied, and only when non-null; style and
            // values stay as they were.
            if(attr.HourFormat != null)
            {
                Spinners[hourIndex].Format = attr.HourFormat;
            }

            if (attr.MinuteFormat != null)
            {
                Spinners[minuteIndex].Format = attr.MinuteFormat;
            }
        }

        private void ApplyFormat()
        {
            HaloLogger.Log("[------ enter into TimePicker ApplyFormat ------]");
            DateTime timeNow = DateTime.Now;
            // A negative initial value takes the current clock's hour or minute; the default 0
            // does not.
            int hour = (timePickerAttr.InitialHour >= 0 ? timePickerAttr.InitialHour : timeNow.TimeOfDay.Hours);
            int minute = (timePickerAttr.InitialMinute >= 0 ? timePickerAttr.InitialMinute : timeNow.TimeOfDay.Minutes);
            String noon = timePickerAttr.NoonBeside[0];

            switch (timePickerAttr.Style)
            {
                case TimePickerStyle.TwelvePatternTimeInFront:
                    // Afternoon hours fold onto the 12-hour cell with the second NoonBeside entry:
                    // 15 becomes 3 with "PM".
                    if (hour >= 12 ) 
                    {
                        hour %= 12;
                        noon = timePickerAttr.NoonBeside[1];
                    }

                    hourIndex = 0;
                    minuteIndex = 1;
                    // Passes the cell index, its format, its value range or list, and the starting
                    // value; hours run 0 to 12 here.
                    SetFormatValuesByIndex(0, timePickerAttr.HourFormat, new Object[] { 0, 12 }, hour);
                    SetFormatValuesByIndex(1, timePickerAttr.MinuteFormat, new Object[] { 0, 59 }, minute);
                    SetFormatValuesByIndex(2, timePickerAttr.AMPMFormat, timePickerAttr.NoonBeside, noon);
                    break;
                case TimePickerStyle.TwelvePatternTimeInRear:
                    if (hour >= 12)
                    {
                        hour %= 12;
                        noon = timePickerAttr.NoonBeside[1];
                    }

                    hourIndex = 1;
                    minuteIndex = 2;
                    SetFormatValuesByIndex(1, timePickerAttr.HourFormat, new Object[] { 0, 12 }, hour);
                    SetFormatValuesByIndex(2, timePickerAttr.MinuteFormat, new Object[] { 0, 59 }, minute);
                    SetFormatValuesByIndex(0, timePickerAttr.AMPMFormat, timePickerAttr.NoonBeside, noon);
                    break;
                case TimePickerStyle.TwentyFourPattern:
                    hourIndex = 0;
                    minuteIndex = 1;
                    SetFormatValuesByIndex(0, timePickerAttr.HourFormat, new Object[] { 0, 23 }, hour);
                    SetFormatValuesByIndex(1, timePickerAttr.MinuteFormat, new Object[] { 0, 59 }, minute);
                    break;
                default:
                    break;
            }
        }

        private void TimeChange(object sender, Object currentValue)
        {
            if (timeChangeHandler != null)
            {
                int hour = Hour;
                if (timePickerAttr.Style != TimePickerStyle.TwentyFourPattern)
                {
                    // Rebuilds a 24-hour hour: 12 folds to 0, then the second NoonBeside text adds
                    // 12, so 3 "PM" gives 15, 12 "PM" gives 12 and 12 "AM" gives 0.
                    hour %= 12;
                    if (Object.Equals(Spinners[3 - hourIndex - minuteIndex].ContentText, timePickerAttr.NoonBeside[1]))
                    {
                        hour += 12;
                    }
                }
                timeChangeHandler(hour, Minute);
            }
        }
    }
}
