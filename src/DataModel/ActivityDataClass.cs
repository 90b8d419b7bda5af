/*
 * Holds an activity record with default-value fields from the old database. It also defines the
 * server container and list wrappers used to exchange activities online and to read them from the
 * old file. Its two sync-database helpers only supply the ACTIVITY table name to the base-class
 * routines of the same names.
 */
using System.Collections.Generic;

namespace quaviVio.DataModel
{
    public class ActivityDataClass : NameBaseDataClass
    {
        // From Old database
        public string DEFDSC { get; set; }
        public string DEFBS { get; set; }
        public string DEFHOLD { get; set; }
        public string DEFTIME { get; set; }
        public string ISEXP { get; set; }
        public string RATETYPE { get; set; }
        public string DEFQTY { get; set; }
        public string DEFPRICE { get; set; }

        /// <summary>
        /// The answer comes from the application-wide SettingNN2Activity setting, so every activity
        /// record returns the same value whatever its own fields hold.
        /// </summary>
        public override bool ShowNickname2() { return Properties.Settings.Default.SettingNN2Activity; }

        /// <summary>
        /// Writes this record's RECID, EDITCOUNT, onlineId and addRecordId as a new row of the
        /// ACTIVITY table through the caller's command.
        /// </summary>
        public void InsertIntoSyncDatabase(System.Data.SQLite.SQLiteCommand databaseCommand)
        {
            InsertIntoSyncDatabase(databaseCommand, "ACTIVITY");
        }

        /// <summary>
        /// Rewrites the ACTIVITY row whose RECID equals this record's RECID.
        /// </summary>
        public void UpdateSyncDatabaseByRecId(System.Data.SQLite.SQLiteCommand databaseCommand)
        {
            UpdateSyncDatabaseByRecId(databaseCommand, "ACTIVITY");
        }
    }
    public class ActivityOnlineContainerClass : BaseOnlineContainerClass
    {
        public ActivityDataClass record_data { get; set; } // => id
    }
    public class OnlineActivityDeleteClass
    {
        public List<OnlineDeleteClass> activities { get; set; }
    }
    public class OnlineActivitiesClass
    {
        public List<ActivityOnlineContainerClass> activities { get; set; }
    }
    // Old Database
    public class FileActivityClass
    {
        public List<ActivityDataClass> ACTIVITIES { get; set; }
    }

}
