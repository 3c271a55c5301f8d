/*
 * Maps the TimeUnits enum to scale factors, to and from short text names, and to a fallback unit.
 * Every method is static and keeps no state. getTimerUnits and getTimeUnitsAsString undo each
 * other for the seven units ms through month. transferTimeUnitsOnly turns any other value into
 * sec.
 */
namespace Renrorio
{
    public class Units
    {
        // Units of Timers as held in Memory.  This has carried over from standard PLC systems.
        public enum TimeUnits
        {
            /// <summary>
            /// Numbering starts at 1, so 0 has no name here. 0 is the default of an uninitialised
            /// TimeUnits and what getTimerUnits returns for unknown text.
            /// </summary>
            none = 1, ms = 2, sec = 3, min = 4, hr = 5, day = 6, week = 7, month = 8, secSquared = 9
        };


        /// <summary>
        /// Returns a multiplier that keeps fixed ratios between units: sec is 1000 times ms and min
        /// is 60 times sec. For example, 2 min gives 2 * 6000 = 12000. Week, month, secSquared and
        /// unnamed values reach default and give -1, so check for a negative result before scaling
        /// by it.
        /// </summary>
        public static double getUnitToMs(TimeUnits inputTimeUnit)
        {
            switch (inputTimeUnit) {
                case TimeUnits.none:
                    return 1;
                case TimeUnits.ms:
                    return 0.1;
                case TimeUnits.sec:
                    return 100;
                case TimeUnits.min:
                    return 100 * 60;
                case TimeUnits.hr:
                    return 100 * 60 * 60;
                case TimeUnits.day:
                    return 100 * 60 * 60 * 24;
                default:
                    return -1; //error condition
            }
        }

        public static TimeUnits getTimerUnits(string sInput)
        {
            // Matching is exact and case-sensitive, so "Sec", "none", "secSquared" and null all
            // reach default.
            switch (sInput)
            {
                case "ms":
                    return TimeUnits.ms;
                case "sec":
                    return TimeUnits.sec;
                case "min":
                    return TimeUnits.min;
                case "hr":
                    return TimeUnits.hr;
                case "day":
                    return TimeUnits.day;
                case "week":
                    return TimeUnits.week;
                case "month":
                    return TimeUnits.month;
                default:
                    // 0 is not a named member; transferTimeUnitsOnly maps it to sec.
                    return 0;
            }
        }


        /// <summary>
        /// Passes the seven time units through unchanged and maps none, secSquared and any unnamed
        /// value, such as the 0 from getTimerUnits, to sec.
        /// </summary>
        public static TimeUnits transferTimeUnitsOnly(TimeUnits inputUnit)
        {
            switch (inputUnit)
            {
                case TimeUnits.ms:
                    return TimeUnits.ms;
                case TimeUnits.sec:
                    return TimeUnits.sec;
                case TimeUnits.min:
                    return TimeUnits.min;
                case TimeUnits.hr:
                    return TimeUnits.hr;
                case TimeUnits.day:
                    return TimeUnits.day;
                case TimeUnits.week:
                    return TimeUnits.week;
                case TimeUnits.month:
                    return TimeUnits.month;
                default:
                    return TimeUnits.sec;
            }

        }


        /// <summary>
        /// Returns the same text that getTimerUnits accepts for ms through month; none, secSquared
        /// and unnamed values give an empty string.
        /// </summary>
        public static string getTimeUnitsAsString(TimeUnits inputUnit)
        {
            switch (inputUnit)
            {
                case TimeUnits.ms:
                    return "ms";
                case TimeUnits.sec:
                    return "sec";
                case TimeUnits.min:
                    return "min";
                case TimeUnits.hr:
                    return "hr";
                case TimeUnits.day:
                    return "day";
                case TimeUnits.week:
                    return "week";
                case TimeUnits.month:
                    return "month";
                default:
                    return "";
            }

        }

        /// <summary>
        /// Covers only ms, sec, min, hr and day, so week and month give an empty string here,
        /// unlike in getTimeUnitsAsString.
        /// </summary>
        public static string getTimerString(TimeUnits inputTimeUnit)
        {
            switch (inputTimeUnit) {
                case TimeUnits.day:
                    return "day";
                case TimeUnits.hr:
                    return "hr";
                case TimeUnits.min:
                    return "min";
                case TimeUnits.ms:
                    return "ms";
                case TimeUnits.sec:
                    return "sec";
                default:
                    return "";
            }
        }

    

    }//end class
}//end namespace
