/*
 * Converts between dates, day counts and second counts, and turns elapsed seconds into rounded
 * values and display strings. The rounding code reads the Increment held in
 * Properties.Settings.Default.SettingRounding. It splits seconds into hours, minutes and leftover
 * seconds with the single-argument helpers, then rounds the minute part up by the increment's
 * length. RoundedTime and TimeAsString use both rounded helpers because a minute count that
 * reaches 60 appears as a carried hour in HoursFromSeconds and as zero in MinutesFromSeconds.
 */
using System;
using System.Linq;

namespace quaviVio.DataModel {
    public class TimeDateClass {
        /// <summary>
        /// Gives whole days since 1 January 1900, truncated toward zero, plus 2. For 3 January 1900
        /// the difference is 2 days, so the result is 4.
        /// </summary>
        public static int daysSince1900(DateTime date) {
            DateTime CompDate = new DateTime(1900, 1, 1);
            return (int)((date - CompDate).TotalDays + 2);        
        }
        
        /// <summary>
        /// Reverses daysSince1900 for midnight dates, so "4" gives 3 January 1900. Convert.ToInt64
        /// throws on text that is not a whole number.
        /// </summary>
        public static DateTime dateTimeFrom1900(string dateString) {
            DateTime CompDate = new DateTime(1900,1,1);
            return CompDate.AddDays(Convert.ToInt64(dateString) - 2);
        }

        public static Tuple<DateTime, DateTime> thisWeek() {
            DateTime today = DateTime.Today;
            // DayOfWeek counts Sunday as 0, so the week runs Sunday to Saturday. On a Wednesday
            // (3) the range is today minus 3 through today plus 3.
            DateTime weekStart = DateTime.Today.AddDays(-(int)today.DayOfWeek);
            DateTime weekEnd = DateTime.Today.AddDays(6 - (int)today.DayOfWeek);
            return Tuple.Create(weekStart, weekEnd);
        }

        public static Tuple<DateTime, DateTime> thisMonth() {
            DateTime today = DateTime.Today;
            DateTime monthStart = new DateTime(today.Year, today.Month, 1);
            // Going to the first of next month and back one day gives the correct last day for any
            // month length.
            DateTime monthEnd = monthStart.AddMonths(1).AddDays(-1);
            return Tuple.Create(monthStart, monthEnd);
        }
        
        public static long DateTimeToSeconds(DateTime date) {
            return TruncateMilliseconds(date).Ticks/TimeSpan.TicksPerSecond;
        }

        private static DateTime TruncateMilliseconds(DateTime date) {
            return new DateTime(date.Ticks - (date.Ticks % TimeSpan.TicksPerSecond), date.Kind);
        }
         
        
        public static int RoundedTime(int seconds) {
            Increment roundingIncrement = (Increment)Properties.Settings.Default.SettingRounding;
            if (roundingIncrement != Increment.Seconds) {                
                int numHours = HoursFromSeconds(seconds, roundingIncrement);
                // Leftover seconds are dropped, and the carried hour comes only from
                // HoursFromSeconds. For example, 3599 seconds at Min1 gives hours 1 and minutes 0,
                // so the result is 3600.
                return (MinutesFromSeconds(seconds, roundingIncrement)*60) + (numHours*3600);
            }
            return seconds;
        }

        public static String TimeAsStringWithAMPM(int seconds) {
            // Seconds count from midnight, so 49500 shows as 1:45:00 PM. A value past one day
            // shows only the clock time of the next day.
            DateTime theDate = DateTime.Today.AddSeconds(seconds);
            String dateFormat = @"h\:mm\:ss\ tt";
            return theDate.ToString(dateFormat);
        }
        
        public static String TimeAsString(int seconds, bool useDecimal = false) {
            // Decimal hours need both the caller's flag and the user setting. For example, 5400
            // seconds gives 1.5 hours, printed with the culture's default number of decimal
            // digits.
            if (useDecimal && Properties.Settings.Default.SettingDecimalTime) {
                return DecimalTimeFromSec(seconds).ToString("F");
            }
            TimeSpan elapsedTime = TimeSpan.FromSeconds(seconds);
            // The h specifier prints only the hours component, so whole days are not shown: 90000
            // seconds prints as 1:00:00.
            return elapsedTime.ToString(@"h\:mm\:ss");
        }

        

        public static String TimeAsString(int seconds, Increment increment) {
            switch (increment) {
                case Increment.Seconds:
                    return TimeAsString(seconds);
            }
            int numHours = HoursFromSeconds(seconds, increment);
            int numMins = MinutesFromSeconds(seconds,increment);            
            return TimeAsString((numHours*3600) + (numMins*60));
        }        
                
        public static int HoursFromSeconds(int seconds) {
            return seconds / 3600;
        }

        public static int HoursFromSeconds(int seconds, Increment increment) {
            int numHours = HoursFromSeconds(seconds);
            if (increment != Increment.Seconds) {
                // Repeats the minute rounding only to learn whether minutes reach 60 and carry an
                // hour. At Hour, 3601 seconds has 0 minutes and 1 second, rounds up to 60 minutes
                // and returns 2.
                int numMins = MinutesFromSeconds(seconds);
                int numSecs = SecondsFromSeconds(seconds);
                int minIncrement = TimeIncrementInMin(increment);
                if (numMins % minIncrement == 0) {
                    if (numSecs > 0) {
                        numMins = numMins + minIncrement;
                    }
                }
                else {
                    numMins = (int)(Math.Ceiling((double)numMins / minIncrement * minIncrement)) + minIncrement;
                }
                if (numMins >= 60) {
                    numHours++;
                }                
            }
            return numHours;
        }

        public static int MinutesFromSeconds(int seconds, Increment increment) {
            // Seconds is handled first because TimeIncrementInMin returns 0 for it, and the modulo
            // below would then divide by zero.
            if (increment == Increment.Seconds) {
                return MinutesFromSeconds(seconds); 
            }
            int numMins = MinutesFromSeconds(seconds);
            int numSecs = SecondsFromSeconds(seconds);
            int minIncrement = TimeIncrementInMin(increment);
            // An exact multiple stays as it is only when no seconds are left over; otherwise it
            // moves up one increment. For example, 601 seconds at Min5 gives 15.
            if (numMins % minIncrement == 0) {
                if (numSecs > 0) {
                    numMins = numMins + minIncrement;
                }
            }else {
                // Rounds up to the next multiple: 7 minutes at Min5 becomes ceil(1.4)*5 = 10.
                numMins = (int)(Math.Ceiling((double)numMins / minIncrement) * minIncrement);
            }
            // Going back through MinutesFromSeconds turns 60 into 0 and leaves the carry to
            // HoursFromSeconds.
            return MinutesFromSeconds(numMins*60);
        }
        
        public static int MinutesFromSeconds(int seconds) {
            int numHours = HoursFromSeconds(seconds);
            return (seconds - (numHours * 3600)) / 60;
        }
        
        public static int SecondsFromSeconds(int seconds) {
            return seconds - ((HoursFromSeconds(seconds) * 3600) + (MinutesFromSeconds(seconds) * 60));
        }
        
        public static decimal DecimalTimeFromSec(int seconds) {
            return Convert.ToDecimal(TimeSpan.FromSeconds(seconds).TotalHours);
        }
        
        public static double TimeStringToSeconds(string timeString) {
            // Any dot means decimal hours. ".5" gets a leading zero and becomes 1800 seconds.
            if (timeString.Count(x => x == '.') > 0) {
                if (timeString.IndexOf('.') == 0) {
                    timeString = "0" + timeString;
                }
                double numericDecimalTime = double.Parse(timeString) * 3600;
                return numericDecimalTime;
            }
            int numColons = timeString.Count(x => x == ':');
            // A lone colon means zero time, and a leading colon gets a zero hour, so ":30" is 30
            // minutes.
            if (numColons == 1 && timeString.Length == 1) {
                timeString = "0:00:00";
            }
            else   if (numColons == 1 && timeString.IndexOf(':') == 0) {
                timeString = "0" + timeString;
            }
            // Without a dot the text needs a colon, or reading the minute field throws. Empty
            // minute or second fields count as 0, so "1:" is 3600 and "1:2:3" is 3723.
            string[] timeSplit = timeString.Split(':');
            double numHours = double.Parse(timeSplit[0]);
            string minStr = timeSplit[1];
            if (minStr.Length == 0) {
                minStr = "0";
            }
            double numMinutes = double.Parse(minStr);
            double numSeconds = 0;
            if (timeSplit.Count() == 3) {
                string secStr = timeSplit[2];
                if (secStr.Length == 0) {
                    secStr = "0";
                }
                numSeconds = double.Parse(secStr);
                
            }
            numSeconds = numSeconds + (numHours * 3600) + (numMinutes * 60);
            return numSeconds;
        }
        
        public static int TimeIncrementInMin(Increment  increment) {           
            switch (increment) {
                case Increment.Seconds:
                    return 0;
                case Increment.Min1:
                    return 1;
                case Increment.Min5:
                    return 5;
                case Increment.Min6:
                    return 6;
                case Increment.Min10:
                    return 10;
                case Increment.Min15:
                    return 15;
                case Increment.Hour:
                    return 60;
                
                default:
                    return 0;
            }
        }

        public static int TimeIncrementInMin() {
            return TimeIncrementInMin((Increment)Properties.Settings.Default.SettingRounding);
        }

        public static int RoundBySeconds() {
            // Uses the same increments as TimeIncrementInMin but in seconds. Seconds and
            // unrecognized values give 1, so the result is never zero.
            switch (Properties.Settings.Default.SettingRounding) {
                case (int)Increment.Seconds:
                    return 1;
                case (int)Increment.Min1:
                    return 60;
                case (int)Increment.Min5:
                    return 60*5;
                case (int)Increment.Min6:
                    return 60*6;
                case (int)Increment.Min10:
                    return 60 * 10;
                case (int)Increment.Min15:
                    return 60 * 15;
                case (int)Increment.Hour:
                    return 3600;
                default:
                    return 1;
            }
        }
    }
}
