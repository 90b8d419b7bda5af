using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using quaviVio.DataModel;

namespace quaviVio.Database
{
    /// <summary>
    /// The local SQLite database. Each table holds one data class, with a column for each public
    /// property of the same name; RECID is the row id. Where clauses passed in are SQL fragments
    /// over those columns, such as "TimerOn == 1".
    /// </summary>
    public class DatabaseManager
    {
        public delegate void DataChanged(string tableName, IEnumerable<BaseDataClass> records);

        /// <summary>
        /// Raised by whoever changes records, so the open windows can update.
        /// </summary>
        public DataChanged dataChanged;

        public static DatabaseManager Instance { get; } = new DatabaseManager();

        private static readonly Dictionary<string, Type> tableTypes = new Dictionary<string, Type>
        {
            { "SLIP", typeof(SlipDataClass) },
            { "USER", typeof(UserDataClass) },
            { "CLIENT", typeof(ClientDataClass) },
            { "REFERENCE", typeof(ReferenceDataClass) },
            { "ACTIVITY", typeof(ActivityDataClass) },
            { "INFO", typeof(InfoDataClass) },
            { "ABBREVIATION", typeof(AbbreviationDataClass) },
        };

        private const string dateFormat = "yyyy-MM-dd HH:mm:ss";
        private readonly object databaseLock = new object();
        private string createdPath;

        /// <summary>
        /// The file named by the DatabaseFile setting; a relative name lies in the user's local
        /// application data folder.
        /// </summary>
        public static string DatabasePath
        {
            get
            {
                string file = Properties.Settings.Default.DatabaseFile;
                if (Path.IsPathRooted(file))
                    return file;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "quaviVio", file);
            }
        }

        private SQLiteConnection Open()
        {
            string path = DatabasePath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + path);
            connection.Open();
            if (createdPath != path)
            {
                foreach (var table in tableTypes)
                {
                    string columns = string.Join(", ", Columns(table.Value).Select(p => "\"" + p.Name + "\" " + ColumnType(p.PropertyType)));
                    Execute(connection, "CREATE TABLE IF NOT EXISTS " + table.Key + " (RECID INTEGER PRIMARY KEY, " + columns + ")", null);
                }
                createdPath = path;
            }
            return connection;
        }

        private static IEnumerable<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties().Where(p => p.CanRead && p.CanWrite && p.Name != "RECID");
        }

        private static string ColumnType(Type type)
        {
            if (type == typeof(bool) || type == typeof(byte) || type == typeof(int) || type == typeof(long))
                return "INTEGER";
            if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
                return "REAL";
            return "TEXT";
        }

        private static object ToColumn(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is DateTime)
                return ((DateTime)value).ToString(dateFormat, CultureInfo.InvariantCulture);
            if (value is float || value is decimal)
                return Convert.ToDouble(value);
            return value;
        }

        private static object FromColumn(object value, Type type)
        {
            if (type == typeof(bool))
                return Convert.ToInt64(value) != 0;
            if (type == typeof(DateTime))
                return DateTime.ParseExact(value.ToString(), dateFormat, CultureInfo.InvariantCulture);
            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A command for the SQL with the values bound to its @name parameters.
        /// </summary>
        private static SQLiteCommand Command(SQLiteConnection connection, string sql, Dictionary<string, object> values)
        {
            SQLiteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            if (values != null)
            {
                foreach (var value in values)
                    command.Parameters.AddWithValue("@" + value.Key, ToColumn(value.Value));
            }
            return command;
        }

        private static int Execute(SQLiteConnection connection, string sql, Dictionary<string, object> values)
        {
            using (SQLiteCommand command = Command(connection, sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Rows of a table as records of its data class; whereClause may be null for every row, and
        /// values fill its @name parameters.
        /// </summary>
        public List<T> Select<T>(string tableName, string whereClause, Dictionary<string, object> values = null) where T : BaseDataClass, new()
        {
            List<T> records = new List<T>();
            lock (databaseLock)
            {
                using (SQLiteConnection connection = Open())
                using (SQLiteCommand command = Command(connection, "SELECT * FROM " + tableName + (whereClause != null ? " WHERE " + whereClause : ""), values))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            T record = new T();
                            for (int column = 0; column < reader.FieldCount; column++)
                            {
                                PropertyInfo property = typeof(T).GetProperty(reader.GetName(column));
                                object value = reader.GetValue(column);
                                if (property != null && property.CanWrite && value != DBNull.Value)
                                    property.SetValue(record, FromColumn(value, property.PropertyType));
                            }
                            records.Add(record);
                        }
                    }
                }
            }
            return records;
        }

        /// <summary>
        /// Slips matching the where clause, with their names and values set up for the list.
        /// Deleted slips are left out, and so are other users' slips while slips are hidden.
        /// </summary>
        public List<SlipDataClass> AllSlips(string whereClause)
        {
            string query = "deleted == 0 AND remoteDeleted == 0";
            if (Properties.Settings.Default.SecurityHideSlips && Properties.Settings.Default.SettingDefaultUser > 0)
                query += " AND UserID == " + Properties.Settings.Default.SettingDefaultUser;
            if (whereClause != null)
                query += " AND (" + whereClause + ")";

            List<SlipDataClass> slips = Select<SlipDataClass>("SLIP", query);
            foreach (SlipDataClass slip in slips)
            {
                slip.SetupAdditionalFields();
            }
            return slips;
        }

        /// <summary>
        /// Every user, sorted by the nickname shown when sorted is set.
        /// </summary>
        public List<UserDataClass> AllUsers(bool sorted)
        {
            List<UserDataClass> users = Select<UserDataClass>("USER", "deleted == 0 AND remoteDeleted == 0");
            if (sorted)
                users = users.OrderBy(user => user.nickname()).ToList();
            return users;
        }

        private T ByRecID<T>(string tableName, long recId) where T : BaseDataClass, new()
        {
            return Select<T>(tableName, "RECID == " + recId).FirstOrDefault();
        }

        public UserDataClass UserByRecID(long recId)
        {
            return ByRecID<UserDataClass>("USER", recId);
        }

        public ClientDataClass ClientByRecID(long recId)
        {
            return ByRecID<ClientDataClass>("CLIENT", recId);
        }

        public ReferenceDataClass ReferenceByRecID(long recId)
        {
            return ByRecID<ReferenceDataClass>("REFERENCE", recId);
        }

        public ActivityDataClass ActivityByRecID(long recId)
        {
            return ByRecID<ActivityDataClass>("ACTIVITY", recId);
        }

        /// <summary>
        /// Saves a record into the table. A new record (RECID 0) gets the next RECID, an
        /// addRecordId and a create date; any other replaces the row with its RECID.
        /// </summary>
        public void UpdateTable(string tableName, BaseDataClass record)
        {
            if (record is SlipDataClass)
                ((SlipDataClass)record).SetupAdditionalFields();

            bool newRecord = record.RECID == 0;
            if (newRecord)
            {
                if (string.IsNullOrEmpty(record.addRecordId))
                    record.addRecordId = Guid.NewGuid().ToString();
                if (record.createDate == DateTime.MinValue)
                    record.createDate = DateTime.Now;
            }

            Dictionary<string, object> values = Columns(record.GetType()).ToDictionary(p => p.Name, p => p.GetValue(record));
            List<string> names = values.Keys.ToList();
            if (!newRecord)
            {
                values["RECID"] = record.RECID;
                names.Insert(0, "RECID");
            }
            string sql = "INSERT OR REPLACE INTO " + tableName + " (" + string.Join(", ", names.Select(n => "\"" + n + "\"")) + ") VALUES (" + string.Join(", ", names.Select(n => "@" + n)) + ")";
            lock (databaseLock)
            {
                using (SQLiteConnection connection = Open())
                {
                    Execute(connection, sql, values);
                    if (newRecord)
                        record.RECID = connection.LastInsertRowId;
                }
            }
        }

        /// <summary>
        /// Runs a query and returns the named column of its first row, or null.
        /// </summary>
        public string GetString(string sql, string column)
        {
            lock (databaseLock)
            {
                using (SQLiteConnection connection = Open())
                using (SQLiteCommand command = Command(connection, sql, null))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            object value = reader[column];
                            if (value != DBNull.Value)
                                return Convert.ToString(value, CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reloads the slip from its row, found by RECID, online id or addRecordId. Returns the
        /// slip, or null when the database no longer holds it.
        /// </summary>
        public SlipDataClass RefreshSlip(SlipDataClass slip)
        {
            Dictionary<string, object> values = new Dictionary<string, object>
            {
                { "recId", slip.RECID },
                { "onlineId", slip.onlineId ?? "" },
                { "addRecordId", slip.addRecordId ?? "" },
            };
            SlipDataClass stored = Select<SlipDataClass>("SLIP", "RECID == @recId OR (onlineId <> '' AND onlineId == @onlineId) OR (addRecordId <> '' AND addRecordId == @addRecordId)", values).FirstOrDefault();
            if (stored == null)
                return null;
            slip.CopyFrom(stored);
            slip.ResetRecord();
            slip.SetupAdditionalFields();
            return slip;
        }

        /// <summary>
        /// Deletes the rows that the clause picks; whereClause starts with WHERE.
        /// </summary>
        public void DeleteFromTable(string tableName, string whereClause)
        {
            lock (databaseLock)
            {
                using (SQLiteConnection connection = Open())
                {
                    Execute(connection, "DELETE FROM " + tableName + " " + whereClause, null);
                }
            }
        }

        /// <summary>
        /// The shared account record, or an empty one before the first download.
        /// </summary>
        public InfoDataClass Info()
        {
            return Select<InfoDataClass>("INFO", null).FirstOrDefault() ?? new InfoDataClass();
        }

        private static string Term(string term, string fallback)
        {
            return string.IsNullOrEmpty(term) ? fallback : term;
        }

        public string termUser()
        {
            return Term(Info().TRM_USER, "User");
        }

        public string termClient()
        {
            return Term(Info().TRM_CLIENT, "Client");
        }

        public string termReference()
        {
            return Term(Info().TRM_REF, "Reference");
        }

        public string termActivity()
        {
            return Term(Info().TRM_ACT, "Activity");
        }

        /// <summary>
        /// Whether the period up to onlyAfterDate is closed to changes.
        /// </summary>
        public bool onlyAfter()
        {
            return Info().onlyAfter;
        }

        public DateTime onlyAfterDate()
        {
            return Info().onlyAfterDate;
        }

        /// <summary>
        /// Whether approved slips of users who need approval may still be edited.
        /// </summary>
        public bool editApproved()
        {
            return Info().EDIT_APPROVED;
        }
    }
}
