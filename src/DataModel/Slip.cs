/*
 * Models a time or expense slip and the rules that fill it in and price it. SetupNewRecord seeds
 * defaults from application settings. SetClientID and SetActivityID then apply client and activity
 * defaults, skipping any field whose Ch flag marks a user change. The user, client, reference and
 * activity records are looked up lazily through DatabaseManager and cached in private fields until
 * ResetRecord clears them. SetupAdditionalFields copies their nicknames, the sort date and the
 * computed value into the underscore fields used for display. Value derives the amount from
 * quantity and price, or from rate, rate type and timed seconds, including any running timer.
 */
using quaviVio.Database;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;

namespace quaviVio.DataModel
{
    public class SlipDataClass : BaseDataClass
    {
        /// <summary>
        /// Lookups cached by User(), Client(), Reference() and Activity(). A null means not yet
        /// loaded, and ResetRecord sets all four back to null.
        /// </summary>
        private UserDataClass _user;
        private ClientDataClass _client;
        private ReferenceDataClass _reference;
        private ActivityDataClass _activity;
        /// <summary>
        /// Currency text cached by ValueString. ResetValue and ResetRecord clear it.
        /// </summary>
        private string _valueString;

        // For storage in file and online.
        public int TID { get; set; }
        public int UserID { get; set; }
        public int ClientID { get; set; }
        public int ReferenceID { get; set; }
        public int ActivityID { get; set; }

        // For local overrides.
        public string _userNN1 { get; set; }
        public string _userNN2 { get; set; }
        public string _clientNN1 { get; set; }
        public string _clientNN2 { get; set; }
        public string _referenceNN1 { get; set; }
        public string _referenceNN2 { get; set; }
        public string _activityNN1 { get; set; }
        public string _activityNN2 { get; set; }

        // For storage in file and database.
        public decimal _value { get; set; }  // Calculated from Quantity*Price or Rate * Time.
        public string Extra { get; set; }

        public string Desc { get; set; }
        public string StartDate { get; set; }  // End user visiable formatted as a string.
        public string EndDate { get; set; }  // End user visiable formatted as a string.
        public System.DateTime _endDate { get; set; }  // Used internally for sorting.
        public bool IsExpense { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Seconds saved from finished timer runs or typed in. TimeInSeconds adds the span of a
        /// running timer on top.
        /// </summary>
        public int Time { get; set; }

        public int UnbillableTime { get; set; }

        public bool TimerOn { get; set; }

        /// <summary>
        /// Stored as seconds since midnight. Example: 3600 sets the timer start to 01:00 today, or
        /// to 01:00 yesterday before 01:00, as a start later than now is from a timer that ran past
        /// midnight; reading gives 3600 back.
        /// </summary>
        public int TimerDateTime  // Seconds assumes midnight = 0.
        {
            get { return (int)_timerDateTime.TimeOfDay.TotalSeconds; }
            set
            {
                _timerDateTime = System.DateTime.Today.AddSeconds(value);
                if (_timerDateTime > System.DateTime.Now)
                    _timerDateTime = _timerDateTime.AddDays(-1);
            }
        }
        /// <summary>
        /// TurnOnOffTimer sets this to the current moment when the timer starts, and elapsed time
        /// is measured from it.
        /// </summary>
        private System.DateTime _timerDateTime;  // Time is stored as seconds per day. The TimerDateTime stores seconds offset this times midnight.

        public float Quantity { get; set; }
        public float Price { get; set; }
        public float Rate { get; set; }
        public byte RateSource { get; set; }
        /// <summary>
        /// Selects column R1 to R20 in RateBySourceAndLevel. A value of 0 means no rate in
        /// RateValue.
        /// </summary>
        public byte RateLevel { get; set; }
        public byte RateType { get; set; }
        /// <summary>
        /// Stored one higher than the BillingStatusType value, as BillingStatusName shows.
        /// </summary>
        public byte BillingStatus { get; set; }
        public bool Hold { get; set; }
        public bool Recurring { get; set; }

        /// <summary>
        /// The Ch flags mark fields the user changed by hand. SetClientID and SetActivityID leave a
        /// flagged field alone, and RateValue uses Rate as entered when ChRate is set.
        /// </summary>
        public bool ChDesc { get; set; }
        public bool ChRateSource { get; set; }
        public bool ChRateLevel { get; set; }
        public bool ChRate { get; set; }
        public bool ChRateType { get; set; }
        public bool ChQuantity { get; set; }
        public bool ChPrice { get; set; }
        /// <summary>
        /// These three are not public, so SlipDataDifferent, which reads public properties only,
        /// never compares them.
        /// </summary>
        bool ChTime { get; set; }
        bool ChBillingStatus { get; set; }
        bool ChHold { get; set; }

        public string StartingAddress { get; set; }
        public string EndingAddress { get; set; }
        public bool RoundTrip { get; set; }

        public bool _attachmentByMe { get; set; }
        public string attachmentName { get; set; }
        public bool attachmentOnBill { get; set; }
        public bool _attachmentRefresh { get; set; }
        public System.DateTime attachmentTimestamp { get; set; }
        public bool _attachmentUploaded { get; set; }

        public string notes { get; set; }

        public SlipDataClass()
        {
        }

        /// <summary>
        /// Builds the copy through CopyFrom. Duplicate relies on this constructor and then clears
        /// the identity fields.
        /// </summary>
        public SlipDataClass(SlipDataClass copyFrom)
        {
            CopyFrom(copyFrom);
        }

        /// <summary>
        /// A copy that will be saved as a new record: ids and online identity are cleared, the
        /// timer is off, and change flags reset, so defaults can apply again.
        /// </summary>
        public static SlipDataClass Duplicate(SlipDataClass copyFrom)
        {
            SlipDataClass copyTo = new SlipDataClass(copyFrom);
            copyTo.RECID = 0;
            copyTo.TID = 0;
            copyTo.onlineId = null;
            copyTo.onlineIdRequested = false;
            copyTo.addRecordId = null;
            copyTo.newRecord = true;
            copyTo.TimerOn = false;
            // Clears all ten Ch flags, including the three private ones.
            copyTo.ResetChangedFlags();
            return copyTo;
        }

        /// <summary>
        /// Reports whether two slips differ in any public bool, byte, int or string property,
        /// skipping the timer state, identity fields and timestamps listed in ignore. Float,
        /// decimal and DateTime properties such as Quantity, Price, Rate and _value are not
        /// compared. Each value is read by reflection on its own object's type.
        /// </summary>
        public bool SlipDataDifferent(SlipDataClass compare)
        {
            string[] ignore = { "TimerOn", "TimerDateTime", "ChDesc", "RECID", "TID", "onlineId", "onlineIdRequested", "addRecordId", "createDate", "timestamp" };

            foreach (PropertyInfo prop in this.GetType().GetProperties())
            {
                if (ignore.Contains(prop.Name))
                {
                    continue;
                }

                if (prop.PropertyType.Name == "Boolean")
                {
                    bool field = (bool)this.GetType().GetProperty(prop.Name).GetValue(this);
                    bool compareField = (bool)compare.GetType().GetProperty(prop.Name).GetValue(compare);
                    if (field != compareField)
                    {
                        return true;
                    }
                }

                if (prop.PropertyType.Name == "Byte")
                {
                    byte field = (byte)this.GetType().GetProperty(prop.Name).GetValue(this);
                    byte compareField = (byte)compare.GetType().GetProperty(prop.Name).GetValue(compare);
                    if (field != compareField)
                    {
                        return true;
                    }
                }

                if (prop.PropertyType.Name == "Int32")
                {
                    int field = (int)this.GetType().GetProperty(prop.Name).GetValue(this);
                    int compareField = (int)compare.GetType().GetProperty(prop.Name).GetValue(compare);
                    if (field != compareField)
                    {
                        return true;
                    }
                }

                if (prop.PropertyType.Name == "String")
                {
                    string field = (string)this.GetType().GetProperty(prop.Name).GetValue(this);
                    string compareField = (string)compare.GetType().GetProperty(prop.Name).GetValue(compare);
                    // A null on either side counts as no difference, so null and "x" compare
                    // equal. Only two unequal non-null strings return true.
                    if (field != null && compareField != null && field != compareField)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears every change flag, so later SetClientID and SetActivityID calls apply their
        /// defaults to every field.
        /// </summary>
        void ResetChangedFlags()
        {
            ChDesc = false;
            ChRateSource = false;
            ChRateLevel = false;
            ChRate = false;
            ChRateType = false;
            ChQuantity = false;
            ChPrice = false;
            ChTime = false;
            ChBillingStatus = false;
            ChHold = false;
        }

        /// <summary>
        /// Fills a new slip from application settings: user, client and reference, activity, and
        /// dates. IDs are assigned directly, without SetClientID or SetActivityID, so client and
        /// activity defaults are not applied here. The lookups it triggers, such as User(), stay
        /// cached afterwards.
        /// </summary>
        public void SetupNewRecord(SlipCreateType createOption, ClientDataClass client, bool expense)
        {
            // Starting fresh.
            RECID = 0;
            addRecordId = null;

            // General for both.
            BillingStatus = (int)BillingStatusType.Billable + 1;
            RateSource = (byte)RateSourceType.User;
            RateLevel = 1;
            RateType = (byte)RateTypeType.Hourly;

            IsExpense = expense;

            // Resets all the has changed fields associated with the user.
            ResetChangedFlags();

            // Get the default user.
            if (Properties.Settings.Default.SettingDefaultUser > 0)
            {
                // Get it for the setting. Might also be overridden by client or activity.
                UserID = (int)Properties.Settings.Default.SettingDefaultUser;

                // User() caches the loaded record for later calls. A user needing approval starts
                // the slip as NeedsApproval. Otherwise Status keeps its current value.
                if (User().REQAPPROVAL == 1)
                {
                    Status = (int)SlipStatusType.NeedsApproval;
                }
            }

            // When adding slip from client screen.
            if (client != null)
            {
                // A client passed in takes precedence over the copied-client setting. In that case
                // ReferenceID is not filled from settings.
                ClientID = (int)client.RECID;
            }
            // Add slip by copying the client from the last slip from.
            else if (Properties.Settings.Default.SettingCopyClient && Properties.Settings.Default.SettingCopyClientID > 0)
            {
                ClientID = (int)Properties.Settings.Default.SettingCopyClientID;

                if (Properties.Settings.Default.SettingCopyReferenceID > 0)
                {
                    ReferenceID = (int)Properties.Settings.Default.SettingCopyReferenceID;
                }
            }

            // Copy the activity from the last slip. Could be image capture, expense or time.
            if (Properties.Settings.Default.SettingCopyActivity)
            {
                // An activity already set on this object is kept. Only a zero ActivityID takes the
                // last expense or time activity from settings.
                if (ActivityID == 0)
                {
                    if (IsExpense)
                    {
                        if (Properties.Settings.Default.SettingCopyExpenseID > 0)
                        {
                            ActivityID = (int)Properties.Settings.Default.SettingCopyExpenseID;
                        }
                    }
                    else
                    {
                        if (Properties.Settings.Default.SettingCopyTimeID > 0)
                        {
                            ActivityID = (int)Properties.Settings.Default.SettingCopyTimeID;
                        }
                    }
                }
            }

            // Dates are stored as day counts since 1900 in string form, and both default to today.
            StartDate = TimeDateClass.daysSince1900(System.DateTime.Today).ToString();
            EndDate = TimeDateClass.daysSince1900(System.DateTime.Today).ToString();
            // Copied dates replace today only for SlipCreateType.Normal, and each one only when
            // its stored setting is non-empty.
            if (Properties.Settings.Default.SettingCopyDates && createOption == SlipCreateType.Normal) // When importing from an email we want the current date.
            {
                if (Properties.Settings.Default.SettingCopyStartDate != null && Properties.Settings.Default.SettingCopyStartDate.Length > 0)
                {
                    StartDate = Properties.Settings.Default.SettingCopyStartDate;
                }
                if (Properties.Settings.Default.SettingCopyEndDate != null && Properties.Settings.Default.SettingCopyEndDate.Length > 0)
                {
                    EndDate = Properties.Settings.Default.SettingCopyEndDate;
                }
            }
        }

        /// <summary>
        /// Loads the related records through the lazy getters, which fill the _user, _client,
        /// _reference and _activity fields read right after, then snapshots their nicknames and
        /// derives _endDate and _value. A missing user, client or activity leaves the old copies in
        /// place, while a missing reference blanks both of its copies.
        /// </summary>
        public void SetupAdditionalFields()
        {
            if (User() != null)
            {
                _userNN1 = _user.NN1;
                _userNN2 = _user.NN2;
            }

            if (Client() != null)
            {
                _clientNN1 = _client.NN1;
                _clientNN2 = _client.NN2;
            }

            if (Reference() != null)
            {
                _referenceNN1 = _reference.NN1;
                _referenceNN2 = _reference.NN2;
            }
            else
            {
                _referenceNN1 = "";
                _referenceNN2 = "";
            }

            if (Activity() != null)
            {
                _activityNN1 = _activity.NN1;
                _activityNN2 = _activity.NN2;
            }

            if (EndDate != null)
            {
                _endDate = TimeDateClass.dateTimeFrom1900(EndDate);
            }

            // Value() writes _value itself from the current fields, so this assignment stores the
            // same number.
            _value = Value();
        }

        /// <summary>
        /// Drops the cached lookups and formatted value, so the next getter call reloads from
        /// DatabaseManager. _value and the nickname copies are kept.
        /// </summary>
        public void ResetRecord()
        {
            _user = null;
            _client = null;
            _reference = null;
            _activity = null;
            _valueString = null;
        }

        /// <summary>
        /// Builds a label for the slip's id. TID 42 gives "42". TID 0 with RECID 7 gives "R7". With
        /// neither, a non-empty onlineId gives "New", and otherwise the result is "New•".
        /// </summary>
        public string TransID()
        {
            if (TID != 0)
            {
                return TID.ToString();
            }
            if (RECID != 0)
            {
                return "R" + RECID;
            }
            if ((onlineId != null) && (onlineId.Length > 0))
            {
                return "New";
            }
            return "New•";
        }

        /// <summary>
        /// Maps Status to display text. Any value other than Completed, ApprovalRejected or
        /// NeedsApproval shows as "Incomplete".
        /// </summary>
        public string StatusName()
        {
            SlipStatusType status = (SlipStatusType)Status;
            if (status == SlipStatusType.Completed)
            {
                return "Approved";
            }
            if (status == SlipStatusType.ApprovalRejected)
            {
                return "Rejected";
            }
            if (status == SlipStatusType.NeedsApproval)
            {
                return "Pending";
            }
            return "Incomplete";
        }

        /// <summary>
        /// Loads the user on first use and caches it. If the lookup gives null, the next call
        /// queries again. Changing UserID alone does not clear the cache, but ResetRecord does.
        /// </summary>
        public UserDataClass User()
        {
            if (_user == null)
            {
                _user = DatabaseManager.Instance.UserByRecID(UserID);
            }
            return _user;
        }

        public ClientDataClass Client()
        {
            if (_client == null)
            {
                _client = DatabaseManager.Instance.ClientByRecID(ClientID);
            }
            return _client;
        }

        /// <summary>
        /// Unlike the other getters, a ReferenceID of 0 or less returns null without a query.
        /// </summary>
        public ReferenceDataClass Reference()
        {
            if ((_reference == null) && (ReferenceID > 0))
            {
                _reference = DatabaseManager.Instance.ReferenceByRecID(ReferenceID);
            }
            return _reference;
        }

        public ActivityDataClass Activity()
        {
            if (_activity == null)
            {
                _activity = DatabaseManager.Instance.ActivityByRecID(ActivityID);
            }
            return _activity;
        }

        /// <summary>
        /// Sets the client and applies its defaults to rate source, rate level and billing status,
        /// skipping any the user changed. An ID of 0 or less is ignored and leaves the slip
        /// unchanged. The client cache is cleared first, so the new record is loaded.
        /// </summary>
        public void SetClientID(int clientID)
        {
            if (clientID <= 0)
            {
                return;
            }

            ClientID = clientID;
            _client = null;

            ClientDataClass client = Client();
            if (client != null)
            {
                if (!ChRateSource)
                {
                    // DEFRATESRC counts from 1, so "2" becomes RateSource 1. byte.Parse throws on
                    // text that is not a number from 0 to 255.
                    RateSource = byte.Parse(client.DEFRATESRC);
                    RateSource--;
                }

                if (!ChRateLevel)
                {
                    RateLevel = byte.Parse(client.DEFRATELVL);
                }

                if (!ChBillingStatus)
                {
                    BillingStatus = (int)BillingStatusType.Billable + 1;
                    // Order decides the result. A client DEFNOCHARGE of "yes", in any case, gives
                    // DoNotBill. Otherwise an Overhead client gives Billable. Otherwise a positive
                    // activity DEFBS is stored as is, without the +1 offset. Anything else leaves
                    // Billable.
                    if (client.DEFNOCHARGE.ToUpper().Equals("YES"))
                    {
                        BillingStatus = (int)BillingStatusType.DoNotBill + 1;
                    }
                    else if (client.Overhead == true)
                    {
                        BillingStatus = (int)BillingStatusType.Billable + 1;
                    }
                    else if (Activity() != null && Activity().DEFBS != null)
                    {
                        int tempStatus = int.Parse(Activity().DEFBS);
                        if (tempStatus > 0)
                        {
                            BillingStatus = (byte)tempStatus;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the activity and applies its defaults to the expense flag, description, quantity
        /// and price or rate type, billing status and hold, skipping fields flagged as changed.
        /// Unlike SetClientID, any ID is accepted. An activity that is not found leaves every field
        /// as it was.
        /// </summary>
        public void SetActivityID(int activityID)
        {
            ActivityID = activityID;
            _activity = null;

            ActivityDataClass activity = Activity();
            if (activity != null)
            {
                // IsExpense always follows the activity, with no change flag. Only the exact text
                // "YES" marks an expense.
                IsExpense = activity.ISEXP == "YES";

                if (!ChDesc && activity.DEFDSC != null && activity.DEFDSC.Length > 0)
                {
                    Desc = activity.DEFDSC;
                }

                if (IsExpense)
                {
                    if (!ChQuantity && activity.DEFQTY != null)
                    {
                        Quantity = float.Parse(activity.DEFQTY);
                    }

                    if (!ChPrice && activity.DEFPRICE != null)
                    {
                        Price = float.Parse(activity.DEFPRICE);
                    }
                }
                else
                {
                    // The activity's rate type applies only to time slips whose RateSource is
                    // Activity.
                    if (!ChRateType && activity.RATETYPE != null && RateSource == (int)RateSourceType.Activity)
                    {
                        RateType = byte.Parse(activity.RATETYPE);
                    }
                }

                if (!ChBillingStatus)
                {
                    // Client settings take precedence over the activity: Overhead gives DoNotBill,
                    // and DEFNOCHARGE "YES" gives NoCharge. Only otherwise is a positive DEFBS
                    // stored as is.
                    if ((ClientID != 0) && (Client().DEFNOCHARGE == "YES" || Client().Overhead == true))
                    {
                        if (Client().Overhead == true)
                        {
                            BillingStatus = (int)BillingStatusType.DoNotBill + 1;
                        }
                        else
                        {
                            BillingStatus = (int)BillingStatusType.NoCharge + 1;
                        }
                    }
                    else if (activity.DEFBS != null)
                    {
                        int tempStatus = int.Parse(activity.DEFBS);
                        if (tempStatus > 0)
                        {
                            BillingStatus = (byte)tempStatus;
                        }
                    }
                }

                if (!ChHold && activity.DEFHOLD != null)
                {
                    // A DEFHOLD of "2" puts the slip on hold, and any other number clears it.
                    // byte.Parse throws on non-numeric text.
                    Hold = byte.Parse(activity.DEFHOLD) == 2;
                }
            }
        }

        /// <summary>
        /// Reads the nickname copies set by SetupAdditionalFields, so the result is null until that
        /// has run. The three methods below work the same way.
        /// </summary>
        public string UserNickName()
        {
            if (Properties.Settings.Default.SettingNN2User)
            {
                return _userNN2;
            }
            return _userNN1;
        }

        public string ClientNickName()
        {
            if (Properties.Settings.Default.SettingNN2Client)
            {
                return _clientNN2;
            }
            return _clientNN1;
        }

        public string ReferenceNickName()
        {
            if (Properties.Settings.Default.SettingNN2Reference)
            {
                return _referenceNN2;
            }
            return _referenceNN1;
        }

        public string ActivityNickName()
        {
            if (Properties.Settings.Default.SettingNN2Activity)
            {
                return _activityNN2;
            }
            return _activityNN1;
        }

        /// <summary>
        /// Adds the running span to the saved Time. With Time 600 and a timer started 90 seconds
        /// ago, it returns 690.
        /// </summary>
        public int TimeInSeconds()
        {
            int retValue = Time;

            if (TimerOn)
            {
                TimeSpan ts = System.DateTime.Now - _timerDateTime;
                int sect = (int)ts.TotalSeconds;
                retValue += sect;
            }

            return retValue;
        }

        /// <summary>
        /// TimeDateClass.RoundedTime rounds the live total, so a running timer is included.
        /// </summary>
        public int TimeWithRounding()
        {
            return TimeDateClass.RoundedTime(TimeInSeconds());
        }

        /// <summary>
        /// Starting records the current moment in _timerDateTime. Stopping adds the elapsed whole
        /// seconds to Time, so a start at 10:00:00 stopped at 10:02:30 adds 150, while a span of
        /// zero or less adds nothing. A call that matches the current state changes nothing except
        /// ChTime, which is set in every case.
        /// </summary>
        public void TurnOnOffTimer(bool turnOn)
        {
            ChTime = true;
            if (turnOn != TimerOn)
            {
                TimerOn = turnOn;
                if (TimerOn)
                {
                    _timerDateTime = System.DateTime.Now;
                }
                else
                {
                    TimeSpan ts = System.DateTime.Now - _timerDateTime;
                    int sect = (int)ts.TotalSeconds;
                    if (sect > 0)
                    {
                        Time += sect;
                    }
                }
            }
        }

        public System.DateTime Date()
        {
            // Note: Unlike quaraTor, date is always the same as EndDate and StartDate is ignored.
            return TimeDateClass.dateTimeFrom1900(EndDate);
        }

        public System.DateTime SlipListDate()
        {
            return Date();
        }

        /// <summary>
        /// Ticks are 100-nanosecond units, so dividing by 1,000,000 gives tenths of a second.
        /// </summary>
        public long CreateDate()
        {
            return createDate.Ticks / 1000000;
        }

        /// <summary>
        /// Returns the rate list of the record named by RateSource. An unknown source or a record
        /// that is not found gives 21 zero rates, for levels 0 through 20.
        /// </summary>
        public List<RateDataClass> GetRates()
        {
            switch ((RateSourceType)RateSource)
            {
                case RateSourceType.User:
                    {
                        UserDataClass user = User();
                        if (user != null)
                        {
                            return user.GetRates();
                        }
                    }
                    break;

                case RateSourceType.Client:
                    {
                        ClientDataClass client = Client();
                        if (client != null)
                        {
                            return client.GetRates();
                        }
                    }
                    break;

                case RateSourceType.Activity:
                    {
                        ActivityDataClass activity = Activity();
                        if (activity != null)
                        {
                            return activity.GetRates();
                        }
                    }
                    break;
            }

            // Error in data, send back zeros.
            List<RateDataClass> rates = new List<RateDataClass>();

            for (int index = 0; index <= 20; ++index)
            {
                RateDataClass tempRate = new RateDataClass();
                tempRate.level = index;
                tempRate.value = 0;
                rates.Add(tempRate);
            }

            return rates;
        }

        /// <summary>
        /// Reads column R&lt;RateLevel&gt; from the source's table row. For example, RateSource
        /// User with UserID 5 and RateLevel 3 runs SELECT R3 FROM USER WHERE RECID = 5. A level
        /// above 20 is reset to 1 on the slip itself. An empty or missing result falls back to Rate
        /// if it is non-zero, and otherwise to 0.
        /// </summary>
        public decimal RateBySourceAndLevel()
        {
            string table = "";
            int id = 0;
            if (RateSource == (int)RateSourceType.User)
            {
                table = "USER";
                id = UserID;
            }
            else if (RateSource == (int)RateSourceType.Client)
            {
                table = "CLIENT";
                id = ClientID;
            }
            else if (RateSource == (int)RateSourceType.Activity)
            {
                table = "ACTIVITY";
                id = ActivityID;
            }

            if (RateLevel > 20)
            {
                RateLevel = 1;
            }

            string sql = "SELECT R" + RateLevel + " FROM " + table + " WHERE RECID = " + id;
            string value = DatabaseManager.Instance.GetString(sql, "R" + RateLevel);
            if (value == null || value.Length == 0)
            {
                if (Rate != 0)
                {
                    return (decimal)Rate;
                }
                return 0;
            }
            // Convert.ToDecimal parses with the current culture and throws on text it cannot read.
            return System.Convert.ToDecimal(value);
        }

        /// <summary>
        /// A hand-entered rate (ChRate) takes precedence. Level 0 means no rate. Otherwise the rate
        /// is read from the database on every call.
        /// </summary>
        public decimal RateValue()
        {
            if (ChRate)
            {
                return (decimal)Rate;
            }

            if (RateLevel == 0 /* none */)
            {
                return decimal.Zero;
            }

            return RateBySourceAndLevel();
        }

        /// <summary>
        /// Expenses are Quantity times Price, multiplied as float before conversion. Time slips use
        /// the rate either as a flat amount or per hour of rounded time, so rate 120 over 5400
        /// rounded seconds gives 120 × 1.5 = 180. The result is also stored in _value.
        /// </summary>
        public decimal Value()
        {
            if (IsExpense)
            {
                _value = (decimal)(Quantity * Price);
            }
            else
            {
                decimal rate = RateValue();
                if (RateType == (byte)RateTypeType.Flat)
                {
                    _value = rate;
                }
                else
                {
                    _value = rate * ((decimal)TimeWithRounding() / 60 / 60);
                }
            }
            return _value;
        }

        public void ResetValue()
        {
            _valueString = null;
        }

        /// <summary>
        /// Returns empty text when the SecuritySeeRates setting is off. The text is cached and
        /// rebuilt while the timer runs, but _value is recomputed only when it is zero. Otherwise
        /// the stored amount is reformatted in the current culture's currency format.
        /// </summary>
        public string ValueString()
        {
            if (!Properties.Settings.Default.SecuritySeeRates)
            {
                return "";
            }
            if (_valueString == null || TimerOn)
            {
                if (_value == decimal.Zero)
                {
                    _value = Value();
                }
                _valueString = _value.ToString("C");
            }

            return _valueString;
        }

        /// <summary>
        /// Formats the saved Time only, not a running timer, so 3725 seconds gives 01:02:05.
        /// </summary>
        public string TimeString()
        {
            TimeSpan t = TimeSpan.FromSeconds(Time);
            return t.ToString("hh\\:mm\\:ss");
        }

        public string BillingStatusName()
        {
            // Stored billing status counts from 1, one higher than the enum.
            switch (BillingStatus - 1)
            {
                case (byte)BillingStatusType.Billable:
                    return "Billable";

                case (byte)BillingStatusType.DoNotBill:
                    return "Do Not Bill";

                case (byte)BillingStatusType.NoCharge:
                    return "No Charge";

                case (byte)BillingStatusType.Override:
                    return "Override";

                // A stored value matching none of the four cases gives an empty string.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Passes the SLIP table name to the base class insert with the given command. The update
        /// method below does the same.
        /// </summary>
        public void InsertIntoSyncDatabase(SQLiteCommand databaseCommand)
        {
            InsertIntoSyncDatabase(databaseCommand, "SLIP");
        }

        public void UpdateSyncDatabaseByRecId(SQLiteCommand databaseCommand)
        {
            UpdateSyncDatabaseByRecId(databaseCommand, "SLIP");
        }
    }

    public class SlipOnlineContainerClass : BaseOnlineContainerClass
    {
        public SlipDataClass record_data { get; set; }
    }

    public class OnlineSlipDeleteClass
    {
        public List<OnlineDeleteClass> slips { get; set; }
    }

    public class OnlineSlipsClass
    {
        public List<SlipOnlineContainerClass> slips { get; set; }
    }

    /// <summary>
    /// Carries DBID alongside the slip list under DBINFO in FileSlipClass.
    /// </summary>
    public class SlipFileDatabaseClass
    {
        public string DBID { get; set; }
    }

    public class FileSlipClass
    {
        public SlipFileDatabaseClass DBINFO { get; set; }
        public List<SlipDataClass> SLIPS { get; set; }
    }
}
