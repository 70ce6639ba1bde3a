using

System;

using

System.Runtime.InteropServices;

namespace

Tizen.TV.Application
{

/// <summary>

/// This class provides methods to get time information.

/// This class provides utilities to convert time from UTC to Local time and set manual time.

/// </summary>

public

class

TimeUtil

{

/// <summary>

/// The structure type describing time-mode(auto, manual).

/// </summary>

/// <remarks>

/// This enumeration is used for CLOCK_MODE property.

/// This property used to check clock-mode is auto or manual.

/// </remarks>

public

enum

ClockModeType

{

Auto,

Manual,

Max

};

/// <summary>

/// The structure type describing dst type(off, on, auto)

/// </summary>

/// <remarks>

/// This enumeration is used for DST_TYPE property.

/// This property used to get/set daylight saving time.

/// </remarks>

public

enum

DSTType

{

Invalid,

Off,

On,

Auto

};

/// <summary>

/// The structure type describing Time string format type.

/// </summary>

/// <remarks>

/// This enumeration is used for GetDateTimeString function.

/// </remarks>

public

enum

TimeStringFormatType

{

YearMonthDay,

MonthDayWeekday,

HourMinAMPM,

YearMonthDayHourMinAPPM,

MonthDayWeekdayHourMinAMPM,

MonthDay,

Weekday,

HourMin

};

/// <summary>

/// The structure type describing time zone type(from New foundLand to Hawaii).

/// </summary>

/// <remarks>

/// This enumeration is used for TIME_ZONE property.

/// This property used to get time zone value

/// </remarks>

public

enum

TimeZoneType

{

NewFoundLand,

Atlantic,

Estern,

Central,

Mountain,

Pacific,

Alaska,

Hawaii,

Seoul,

Max

};

/// <summary>

/// Time structure

/// </summary>

public

struct

TM

{

public

int

Sec

;

public

int

Min

;

public

int

Hour

;

public

int

MDay

;

public

int

Mon

;

public

int

Year

;

public

int

WDay

;

public

int

YDay

;

public

int

IsDst

;

}

/// <summary>

/// Convert a time value from UTC to Local time

/// </summary>

/// <param name="utcTime">The object of DateTime that indicates a time in UTC.</param>

/// <returns>Time converted to Local time object</returns>

public

static

DateTime ConvertToLocalTime

(

DateTime utcTime

)

{

uint seconds=0;

TimeUtil

.

TM utcTm =

new

TimeUtil

.

TM

(

);

TimeUtil

.

TM localTm =

new

TimeUtil

.

TM

(

);

utcTm.Hour = utcTime.Hour;

utcTm.Min = utcTime.Minute;

utcTm.Sec = utcTime.Second;

utcTm.IsDst = utcTime.IsDaylightSavingTime ()? 1: 0;

utcTm.MDay = utcTime.Day;

utcTm.Mon = utcTime.Month - 1;

utcTm.Year = utcTime.Year - 1900;

utcTm.WDay = (int)utcTime.DayOfWeek;

utcTm.YDay = utcTime.DayOfYear;

seconds =

Interop

.

Internal

.

unsiged_timegm

(

ref

utcTm

);

localTm =

Interop

.

Internal

.

convert_to_localtime

(

seconds

);

localTm.Year += 1900;

localTm.Mon += 1;

Tizen

.

Log

.

Info

(

"timeutil"

,

"year / month / day "

+ localTm.Year.ToString (

) +

" / "

+ localTm.Mon.ToString (

) +

" / "

+ localTm.MDay.ToString (

));

Tizen

.

Log

.

Info

(

"timeutil"

,

"hour / minute / sec "

+ localTm.Hour.ToString (

) +

"/"

+ localTm.Min.ToString (

) +

"/"

+ localTm.Sec.ToString (

));

return

new

DateTime

(localTm.Year, localTm.Mon, localTm.MDay, localTm.Hour, localTm.Min, localTm.Sec);

}

/// <summary>

/// Convert a time value from Local to UTC

/// </summary>

/// <param name="localTime">The time value in local time.</param>

/// <returns>Time converted to UTC time object</returns>

public

static

DateTime ConvertToUtcTime

(

DateTime localTime

)

{

TimeUtil

.

TM localTm =

new

TimeUtil

.

TM

(

);

TimeUtil

.

TM utcTm =

new

TimeUtil

.

TM

(

);

localTm.Hour = localTime.Hour;

localTm.Min = localTime.Minute;

localTm.Sec = localTime.Second;

localTm.IsDst = localTime.IsDaylightSavingTime ()? 1: 0;

localTm.Year = localTime.Year - 1900;

localTm.Mon = localTime.Month - 1;

localTm.MDay = localTime.Day;

localTm.WDay = (int)localTime.DayOfWeek;

localTm.YDay = localTime.DayOfYear;

utcTm =

Interop

.

Internal

.

convert_to_utctime

(

localTm

);

utcTm.Year += 1900;

utcTm.Mon += 1;

Tizen

.

Log

.

Info

(

"timeutil"

,

"year / month / day "

+ utcTm.Year.ToString (

) +

" / "

+ utcTm.Mon.ToString (

) +

" / "

+ utcTm.MDay.ToString (

));

Tizen

.

Log

.

Info

(

"timeutil"

,

"hour / minute / sec "

+ localTm.Hour.ToString (

) +

"/"

+ localTm.Min.ToString (

) +

"/"

+ localTm.Sec.ToString (

));

return

new

DateTime

(utcTm.Year, utcTm.Mon, utcTm.MDay, utcTm.Hour, utcTm.Min, utcTm.Sec);

}

/// <summary>

/// Sets the time manually.

/// </summary>

/// <exception cref="InvalidOperationException">

/// If time could not be set.

/// </exception>

public

static

void

SetManualTime

(

int

hour

,

int

min

,

int

sec

)

{

bool

ret =

Interop

.

Internal

.

set_manual_time

(hour, min, sec);

if (ret ==

false

)

{

throw

new

InvalidOperationException

(

"manual time set fail"

);

}

}

/// <summary>

/// Sets the date manually.

/// </summary>

/// <exception cref="InvalidOperationException">

/// If date could not be set.

/// </exception>

public

static

void

SetManualDate

(

int

year

,

int

month

,

int

day

)

{

bool

ret =

Interop

.

Internal

.

set_manual_date

(year, month, day);

if (ret ==

false

)

{

throw

new

InvalidOperationException

(

"manual date set fail"

);

}

}

/// <summary>

/// Return the date & time string with respect to the given format type.

/// </summary>

/// <param name="formatType">Time string format of type<see cref="Tizen.TV.Application.TimeUtil.TimeStringFormatType"/></param>

/// <param name="fullFormat">Decides whether the output string is long format or short format.</param>

/// <returns>Converted time string</returns>

public

static

string GetDateTimeString

(

Tizen

.

TV

.

Application

.

TimeUtil

.

TimeStringFormatType formatType

,

bool fullFormat =

false

)

{

string ret =

Interop

.

Internal

.

get_date_time_string

(CurrentTimeRaw,

formatType, fullFormat);

return

ret;

}

/// <summary>

/// Current time in date time.

/// </summary>

/// <exception cref="InvalidOperationException">If time was not set.</exception>

public

static

DateTime CurrentTime

{

get

{

int

ret =

Interop

.

Internal

.

get_current_time

(

out

int

year

,

out

int

month

,

out

int

day

,

out

int

hour

,

out

int

min

,

out

int

sec

);

if (ret <

0

)

{

throw

new

InvalidOperationException

(

"time was not set"

);

}

return

new

System

.

DateTime

(year, month, day, hour, min, sec);

}

}

/// <summary>

/// Current time in raw value

/// </summary>

/// <exception cref="InvalidOperationException">If time was not set.</exception>

public

static

uint

CurrentTimeRaw

{

get

{

uint

ret = 0;

ret =

Interop

.

Internal

.

get_current_time_raw

(

);

if (ret ==

0

)

{

throw

new

InvalidOperationException

(

"time was not set"

);

}

uint

res = ret;

return

res;

}

}

/// <summary>

/// TIme offset.

/// </summary>

public

static

int

TimeOffset

{

get

{

int

ret =

Interop

.

Internal

.

get_time_offset

(

);

return

ret;

}

}

/// <summary>

/// Clock mode. This structure is used for CLOCK_MODE property. This property used to check clock-mode is auto or manual.

/// </summary>

/// <exception cref="InvalidOperationException"> If set int incorrect value. </exception>

public

static

ClockModeType ClockMode

{

get

{

ClockModeType ret =

Interop

.

Internal

.

get_clock_mode

(

);

return

ret;

}

set {

bool

ret =

Interop

.

Internal

.

set_clock_mode

(

value);

if (ret ==

false

)

{

throw

new

InvalidOperationException

(

"set clock mode fail"

);

}}

}

/// <summary>

/// Time zone. This property is used to get time zone object.

/// </summary>

/// <exception cref="InvalidOperationException"> If set int incorrect value. </exception>

public

static

TimeZoneType TimeZone

{

get

{

TimeZoneType ret =

Interop

.

Internal

.

get_time_zone

(

);

return

ret;

}

set {

bool

ret =

Interop

.

Internal

.

set_time_zone

(

value);

if (ret ==

false

)

{

throw

new

InvalidOperationException

(

"set time zone fail"

);

}}

}

/// <summary>

/// Particular type of time-based cycle which is (invalid, off mode, on mode or auto mode)

/// </summary>

/// <exception cref="InvalidOperationException"> If set int incorrect value. </exception>

public

static

DSTType DstType

{

get

{

DSTType ret =

Interop

.

Internal

.

get_dst_type

(

);

return

ret;

}

set {

bool

ret =

Interop

.

Internal

.

set_dst_type

(

value);

if (ret ==

false

)

{

throw

new

InvalidOperationException

(

"set dst type fail"

);

}}

}

/// <summary>

/// To get 24 hour format support status. Identifies whether 24 hour format is supported or not (TRUE or FALSE)

/// </summary>

public

static

bool Support24Hour

{

get

{

bool

ret =

Interop

.

Internal

.

flag_24hour_support

(

);

return

ret;

}

}

/// <summary>

/// To get time zone support status.

/// This property identify whether the time zoneT is supported or not (TRUE or FALSE) of the current device.

/// </summary>

public

static

bool SupportTimeZone

{

get

{

bool

ret =

Interop

.

Internal

.

flag_time_zone_support

(

);

return

ret;

}

}

/// <summary>

/// To get time zone mode support status if supported, the time zone will be set automatically.

/// This property identify whether the time zone mode is supported or not.

/// If supported, the time zone will be set automatically when connected to a country.

/// This value is fixed which will be set at early boot time. Its value will not be changed.

/// </summary>

public

static

bool SupportTimeZoneMode

{

get

{

bool

ret =

Interop

.

Internal

.

flag_time_zone_mode_support

(

);

return

ret;

}

}

/// <summary>

/// To get DST support status.

/// This property identify whether the daylight saving time is supported or not.

/// This value is fixed value which will be set at early boot time. Its value will not be changed.

/// </summary>

public

static

bool SupportDst

{

get

{

bool

ret =

Interop

.

Internal

.

flag_dst_support

(

);

return

ret;

}

}

/// <summary>

/// Confirms whether the daylight saving time is set or not.

/// This property identify whether daylight saving time is set or not currently.

/// </summary>

public

static

bool IsDst

{

get

{

bool

ret =

Interop

.

Internal

.

flag_dst

(

);

return

ret;

}

}

}

}
