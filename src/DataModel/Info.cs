/*
 * Holds one database-wide record of security values, TRM_ strings and flags, and stores it in the
 * INFO table through the BaseDataClass sync methods. A second group of properties is computed
 * rather than stored. setSettings and getSettings move that group to and from SettingsDataClass.
 * The container and list classes carry INFO records, and their delete entries, for online
 * exchange.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace quaviVio.DataModel
{
    public class InfoDataClass : BaseDataClass
    {
        public string DBID { get; set; }
        public string SEC_HIDESLIPS { get; set; }
        public string SEC_RATE { get; set; }
        public string SEC_RATESET { get; set; }
        public int SEC_LEVEL { get; set; }
        public int SEC_TIMEOUT { get; set; }
        public bool ADDEDITCLIENTS { get; set; }
        public string TRM_USER { get; set; }
        public string TRM_USERS { get; set; }
        public string TRM_CLIENT { get; set; }
        public string TRM_CLIENTS { get; set; }
        public string TRM_TIME { get; set; }
        public string TRM_TIMES { get; set; }
        public string TRM_EXPENSE { get; set; }
        public string TRM_EXPENSES { get; set; }
        public string TRM_ACT { get; set; }
        public string TRM_ACTS { get; set; }
        public string TRM_REF { get; set; }
        public string TRM_REFS { get; set; }
        public string TRM_PHONE1 { get; set; }
        public string TRM_PHONE2 { get; set; }
        public string TRM_PHONE3 { get; set; }
        public string TRM_PHONE4 { get; set; }
        public string TRM_ADD5 { get; set; }
        public string TRM_SLPCUST { get; set; }
        public string PTI { get; set; }
        public string CFILTERS { get; set; }
        public bool EDIT_APPROVED { get; set; }

        // Calculated not stored in file or database.
        public int timeIncrement { get; set; }
        public bool decimalTime { get; set; }
        public bool multipleTimer { get; set; }
        public bool useTimer { get; set; }
        public bool userNN2 { get; set; }
        public bool clientNN2 { get; set; }
        public bool refNN2 { get; set; }
        public bool actNN2 { get; set; }
        public bool nn2Instead { get; set; }

        /// <summary>
        /// appVer, onlyAfter and onlyAfterDate are not part of the settings copy made by
        /// setSettings or getSettings.
        /// </summary>
        public string appVer { get; set; }
        public bool onlyAfter { get; set; }
        public System.DateTime onlyAfterDate { get; set; }

        /// <summary>
        /// Copies the nine timer and nickname settings onto this record. appVer and the onlyAfter
        /// fields are left unchanged.
        /// </summary>
        public void setSettings(SettingsDataClass settings)
        {
            timeIncrement = settings.timeIncrement;
            decimalTime = settings.decimalTime;
            multipleTimer = settings.multipleTimer;
            useTimer = settings.useTimer;
            userNN2 = settings.userNN2;
            clientNN2 = settings.clientNN2;
            refNN2 = settings.refNN2;
            actNN2 = settings.actNN2;
            nn2Instead = settings.nn2Instead;
        }

        /// <summary>
        /// Builds a new SettingsDataClass from the same nine value-type fields on each call, so
        /// changes made to the result do not reach this record.
        /// </summary>
        public SettingsDataClass getSettings()
        {
            SettingsDataClass settings = new SettingsDataClass
            {
                timeIncrement = timeIncrement,
                decimalTime = decimalTime,
                multipleTimer = multipleTimer,
                useTimer = useTimer,
                userNN2 = userNN2,
                clientNN2 = clientNN2,
                refNN2 = refNN2,
                actNN2 = actNN2,
                nn2Instead = nn2Instead,
            };
            return settings;
        }

        /// <summary>
        /// Calls the base class insert with the table name INFO. UpdateSyncDatabaseByRecId below
        /// does the same for updates.
        /// </summary>
        public void InsertIntoSyncDatabase(SQLiteCommand databaseCommand)
        {
            InsertIntoSyncDatabase(databaseCommand, "INFO");
        }

        public void UpdateSyncDatabaseByRecId(SQLiteCommand databaseCommand)
        {
            UpdateSyncDatabaseByRecId(databaseCommand, "INFO");
        }

    }

    /// <summary>
    /// Wraps one InfoDataClass in record_data, alongside the fields inherited from
    /// BaseOnlineContainerClass.
    /// </summary>
    public class InfoOnlineContainerClass : BaseOnlineContainerClass
    {
        public InfoDataClass record_data { get; set; }
    }

    /// <summary>
    /// Holds a list of delete entries under the property name info. OnlineInfosClass below uses the
    /// same name for its list of wrapped records.
    /// </summary>
    public class OnlineInfoDeleteClass
    {
        public List<OnlineDeleteClass> info { get; set; }
    }

    public class OnlineInfosClass
    {
        public List<InfoOnlineContainerClass> info { get; set; }
    }
}
