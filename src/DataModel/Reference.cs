/*
 * Models a reference record with two nicknames and a client id, stored in the REFERENCE table
 * through the BaseDataClass sync methods. ShowNickname2 decides which nickname shows, using the
 * SettingNN2Reference setting. The container and list classes carry references online and under
 * REFERENCES.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace quaviVio.DataModel
{
    public class ReferenceDataClass : BaseDataClass
    {
        // For storage in file and database.
        public string NN1 { get; set; }
        public string NN2 { get; set; }
        public string CLTID { get; set; }

        /// <summary>
        /// With SettingNN2Reference on, nickname returns NN2 and otherNickname returns NN1. With
        /// the setting off, the two are reversed.
        /// </summary>
        public string nickname()
        {
            if (ShowNickname2())
            {
                return NN2;
            }
            return NN1;
        }

        public string otherNickname()
        {
            if (ShowNickname2())
            {
                return NN1;
            }
            return NN2;
        }

        /// <summary>
        /// This is virtual, so a subclass can choose its nickname from a different setting.
        /// </summary>
        public virtual bool ShowNickname2()
        {
            return Properties.Settings.Default.SettingNN2Reference;
        }

        public override string ToString()
        {
            return nickname();
        }

        public void InsertIntoSyncDatabase(SQLiteCommand databaseCommand)
        {
            InsertIntoSyncDatabase(databaseCommand, "REFERENCE");
        }

        public void UpdateSyncDatabaseByRecId(SQLiteCommand databaseCommand)
        {
            UpdateSyncDatabaseByRecId(databaseCommand, "REFERENCE");
        }
    }

    public class ReferenceOnlineContainerClass : BaseOnlineContainerClass
    {
        public ReferenceDataClass record_data { get; set; }
    }

    public class OnlineReferenceDeleteClass
    {
        public List<OnlineDeleteClass> references { get; set; }
    }

    public class OnlineReferencesClass
    {
        public List<ReferenceOnlineContainerClass> references { get; set; }
    }

    public class FileReferenceClass
    {
        public List<ReferenceDataClass> REFERENCES { get; set; }
    }
}
