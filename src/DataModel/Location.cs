/*
 * Two small display records: LocationDataClass shows as its address, and RateDataClass pairs a
 * rate level with its value.
 */
using System;

namespace quaviVio.DataModel
{
    public class LocationDataClass
    {
        public string name { get; set; }
        public string address { get; set; }
        public DateTime date { get; set; }

        public override string ToString()
        {
            return address;
        }
    }

    public class RateDataClass
    {
        public int level { get; set; }
        public decimal value { get; set; }

        public override string ToString()
        {
            // Level 0 shows as "None", and level 3 shows as "3".
            if (level == 0)
            {
                return "None";
            }
            else
            {
                return level.ToString();
            }
        }
    }
}
