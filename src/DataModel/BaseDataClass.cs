/*
 * Provides the record fields and helpers shared by the record types, and the metadata wrapper the
 * server puts around each record. CopyFrom merges one record into another by property name. The
 * two sync-database methods write a record's identity and edit count into a table the caller
 * names, using a command object the caller owns and may reuse. Derived classes call these methods
 * with their own table name.
 */
using System;
using System.Linq;
using System.Reflection;

namespace quaviVio.DataModel
{
    public class BaseDataClass
    {
        // From Old database
        public bool newRecord;
        /// <summary>
        /// newRecord above is a field, not a property, so CopyFrom, which walks properties only,
        /// never copies it.
        /// </summary>
        public long RECID { get; set; }

        public int EDITCOUNT { get; set; }
        public string onlineId { get; set; }
        public bool deleted { get; set; } // Report as deleted to server, complete task
        public bool remoteDeleted { get; set; } // Marked as deleted from the server, request to remove
        public string addRecordId { set; get; }
        public bool onlineIdRequested { set; get; }
        public DateTime createDate { set; get; }
        public DateTime timestamp { set; get; }

        /// <summary>
        /// Copies each public property of copyFrom whose value is not null onto the property of the
        /// same name here, and a null copyFrom leaves this object unchanged. Value-type properties
        /// such as RECID, EDITCOUNT and the bool flags are never null, so they are always copied
        /// even when 0 or false. Null strings leave this object's current value in place.
        /// </summary>
        public void CopyFrom(BaseDataClass copyFrom)
        {
            if (copyFrom != null)
            {
                PropertyInfo[] properties = copyFrom.GetType().GetProperties();
                foreach (PropertyInfo prop in properties)
                {
                    object value = prop.GetValue(copyFrom);
                    if (value != null)
                    {
                        // The lookup is by name on this object's own type, so copyFrom must not
                        // carry properties that this type lacks, since GetProperty returns null
                        // for them.
                        PropertyInfo thisProp = GetType().GetProperty(prop.Name);
                        thisProp.SetValue(this, value);
                    }
                }
            }
        }

        public void InsertIntoSyncDatabase(System.Data.SQLite.SQLiteCommand databaseCommand, string tableName)
        {
            // The table name goes into the SQL text itself because parameters cannot name a table.
            // The values go in as parameters.
            databaseCommand.CommandText = "INSERT INTO " + tableName + " (RECID, EDITCOUNT, onlineId, ADDRECORDID) VALUES (@recId, @editCount, @onlineId, @addRecordId)";
            // Clearing first lets one command object be reused for many records without parameters
            // from the previous call carrying over.
            databaseCommand.Parameters.Clear();
            databaseCommand.Parameters.AddWithValue("@recId", RECID.ToString());
            databaseCommand.Parameters.AddWithValue("@editCount", EDITCOUNT.ToString());
            // Null ids are stored as empty strings, so the row never holds NULL in these columns.
            databaseCommand.Parameters.AddWithValue("@onlineId", onlineId ?? "");
            databaseCommand.Parameters.AddWithValue("@addRecordId", addRecordId ?? "");
            try
            {
                databaseCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The caller receives a plain Exception that carries only the original message, so
                // the SQLite exception type does not reach it.
                throw new Exception(e.Message);
            }
        }

        public void UpdateSyncDatabaseByRecId(System.Data.SQLite.SQLiteCommand databaseCommand, string tableName)
        {
            // @recId feeds both the SET and the WHERE, so RECID itself never changes. If no row
            // has that RECID, nothing is updated and no error is raised.
            databaseCommand.CommandText = "UPDATE " + tableName + " SET RECID = @recId, EDITCOUNT = @editCount, onlineId = @onlineId, ADDRECORDID = @addRecordId WHERE RECID = @recId";
            databaseCommand.Parameters.Clear();
            databaseCommand.Parameters.AddWithValue("@recId", RECID.ToString());
            databaseCommand.Parameters.AddWithValue("@editCount", EDITCOUNT.ToString());
            databaseCommand.Parameters.AddWithValue("@onlineId", onlineId ?? "");
            databaseCommand.Parameters.AddWithValue("@addRecordId", addRecordId ?? "");
            try
            {
                databaseCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }

    public class BaseOnlineContainerClass
    {
        public string created_at { get; set; }
        public string id { get; set; }
        public bool is_deleted { get; set; }
        public string db_id { get; set; }

        public string modified_at { get; set; }

        /// <summary>
        /// Parses modified_at with DateTime.Parse under the current culture. A null or unparsable
        /// value throws instead of returning a default.
        /// </summary>
        public DateTime Timestamp()
        {
            return DateTime.Parse( modified_at );
        }
    }
    public class OnlineDeleteClass
    {
        public string db_id { get; set; }
        public string id { get; set; }
    }
}
