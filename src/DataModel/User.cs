/*
 * Models a user record with an approval flag and initials, stored in the USER table through the
 * base class sync methods. SlipDataClass reads REQAPPROVAL, where a value of 1 starts a new slip
 * as NeedsApproval. The container and list classes carry users online and under USERS.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace quaviVio.DataModel
{
    public class UserDataClass : NameBaseDataClass
    {
        public int REQAPPROVAL { get; set; }
        public string INITIALS { get; set; }

        /// <summary>
        /// For users, the nickname choice follows SettingNN2User instead of the reference setting.
        /// </summary>
        public override bool ShowNickname2()
        {
            return Properties.Settings.Default.SettingNN2User;
        }

        public void InsertIntoSyncDatabase(SQLiteCommand databaseCommand)
        {
            InsertIntoSyncDatabase(databaseCommand, "USER");
        }

        public void UpdateSyncDatabaseByRecId(SQLiteCommand databaseCommand)
        {
            UpdateSyncDatabaseByRecId(databaseCommand, "USER");
        }
    }

    public class UserOnlineContainerClass : BaseOnlineContainerClass
    {
        public UserDataClass record_data { get; set; }
    }

    public class OnlineUserDeleteClass
    {
        public List<OnlineDeleteClass> users { get; set; }
    }

    public class OnlineUsersClass
    {
        public List<UserOnlineContainerClass> users { get; set; }
    }

    public class FileUserClass
    {
        public List<UserDataClass> USERS { get; set; }
    }
}
