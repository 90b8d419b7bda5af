using System.Collections.Generic;

namespace quaviVio.DataModel
{
    /// <summary>
    /// Shared fields of users, clients and activities: the two nicknames and the rate levels R1 to
    /// R20, kept as text so an empty level can fall back to the slip's own rate.
    /// </summary>
    public class NameBaseDataClass : BaseDataClass
    {
        public string NN1 { get; set; }
        public string NN2 { get; set; }

        public string R1 { get; set; }
        public string R2 { get; set; }
        public string R3 { get; set; }
        public string R4 { get; set; }
        public string R5 { get; set; }
        public string R6 { get; set; }
        public string R7 { get; set; }
        public string R8 { get; set; }
        public string R9 { get; set; }
        public string R10 { get; set; }
        public string R11 { get; set; }
        public string R12 { get; set; }
        public string R13 { get; set; }
        public string R14 { get; set; }
        public string R15 { get; set; }
        public string R16 { get; set; }
        public string R17 { get; set; }
        public string R18 { get; set; }
        public string R19 { get; set; }
        public string R20 { get; set; }

        /// <summary>
        /// Subclasses override this to read their own second-nickname setting.
        /// </summary>
        public virtual bool ShowNickname2()
        {
            return false;
        }

        public string nickname()
        {
            if (ShowNickname2())
            {
                return NN2;
            }
            return NN1;
        }

        /// <summary>
        /// List controls show the nickname chosen by the current setting.
        /// </summary>
        public override string ToString()
        {
            return nickname();
        }

        /// <summary>
        /// Level 0 (none) at zero, then levels 1 to 20 from R1 to R20; an empty level is zero.
        /// </summary>
        public List<RateDataClass> GetRates()
        {
            List<RateDataClass> rates = new List<RateDataClass>();
            for (int level = 0; level <= 20; ++level)
            {
                string value = level == 0 ? null : (string)GetType().GetProperty("R" + level).GetValue(this);
                rates.Add(new RateDataClass { level = level, value = string.IsNullOrEmpty(value) ? 0 : System.Convert.ToDecimal(value) });
            }
            return rates;
        }
    }
}
