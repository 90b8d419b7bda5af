/*
 * Holds a client record with company name, address parts, phones, email, a reference template id
 * and rate defaults. It also defines the server container and list wrappers for exchanging clients
 * online and reading them from the old file. The copy constructor either clones an existing client
 * or, given null, starts a new one with rate defaults. The sync helpers pass the CLIENT table name
 * to the base routines.
 */
using System;
using System.Collections.Generic;

namespace quaviVio.DataModel
{
    public class ClientDataClass : NameBaseDataClass
    {
        public string COMPNAME { get; set; }

        public string ADD1 { get; set; }
        public string ADD2 { get; set; }
        public string ADD3 { get; set; }
        public string ADD4 { get; set; }
        public string CITY { get; set; }
        public string STATE { get; set; }
        public string ZIP { get; set; }

        public string PHONE1 { get; set; }
        public string PHONE2 { get; set; }
        public string PHONE3 { get; set; }
        public string PHONE4 { get; set; }

        public string EMAIL { get; set; }

        public string TEMPLATEID { get; set; }

        public string REFDEF { get; set; }
        public string REFRQ { get; set; }

        public string DEFRATESRC { get; set; }
        public string DEFRATELVL { get; set; }
        public string DEFNOCHARGE { get; set; } // "N"/"Y"

        public bool Overhead { get; set; }

        public ClientDataClass() { }

        /// <summary>
        /// CopyFrom ignores null. With no source the object stays empty apart from the two rate
        /// defaults set below. With a source, those defaults come from the copied client instead.
        /// </summary>
        public ClientDataClass(ClientDataClass copyFrom)
        {
            CopyFrom(copyFrom);
            if (copyFrom == null) // Only set these for new clients.
            {
                DEFRATESRC = "1";
                DEFRATELVL = "1";
            }
        }

        public override bool ShowNickname2() { return Properties.Settings.Default.SettingNN2Client; }

        /// <summary>
        /// Null gives 0. Any other value must be an integer string, because an empty or non-numeric
        /// TEMPLATEID makes int.Parse throw.
        /// </summary>
        public int ReferenceTemplateId()
        {
            if (TEMPLATEID != null)
                return int.Parse(TEMPLATEID);
            else
                return 0;
        }

        /// <summary>
        /// ADD1 starts the string with no separator, and each later part is appended after ", "
        /// only when it is non-empty. For example, ADD1 "1 Main St", ADD2 "", CITY "Springfield"
        /// and ZIP "12345" give "1 Main St, Springfield, 12345".
        /// </summary>
        public string AddressString()
        {
            String addressString = "";
            if (ADD1 != null)
                addressString += ADD1;
            if (ADD2 != null && ADD2.Length > 0)
                addressString += ", " + ADD2;
            if (ADD3 != null && ADD3.Length > 0)
                addressString += ", " + ADD3;
            if (ADD4 != null && ADD4.Length > 0)
                addressString += ", " + ADD4;
            if (CITY != null && CITY.Length > 0)
                addressString += ", " + CITY;
            if (STATE != null && STATE.Length > 0)
                addressString += ", " + STATE;
            if (ZIP != null && ZIP.Length > 0)
                addressString += ", " + ZIP;

            return addressString;
        }

        /// <summary>
        /// Writes this client's identity and edit count as a new CLIENT row through the base
        /// method.
        /// </summary>
        public void InsertIntoSyncDatabase(System.Data.SQLite.SQLiteCommand databaseCommand)
        {
            InsertIntoSyncDatabase(databaseCommand, "CLIENT");
        }

        /// <summary>
        /// Rewrites the CLIENT row matched by this client's RECID.
        /// </summary>
        public void UpdateSyncDatabaseByRecId(System.Data.SQLite.SQLiteCommand databaseCommand)
        {
            UpdateSyncDatabaseByRecId(databaseCommand, "CLIENT");
        }
    }
    public class ClientOnlineContainerClass : BaseOnlineContainerClass
    {
        public ClientDataClass record_data { get; set; } // => id
    }
    public class OnlineClientDeleteClass
    {
        public List<OnlineDeleteClass> clients { get; set; }
    }
    public class OnlineClientsClass
    {
        public List<ClientOnlineContainerClass> clients { get; set; }
    }
    // Old Database
    public class FileClientClass
    {
        public List<ClientDataClass> CLIENTS { get; set; }
    }
}
