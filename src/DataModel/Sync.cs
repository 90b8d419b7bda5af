/*
 * Small records for sync bookkeeping: a record id with an edit count and online and add ids, a
 * variant adding TOKEN and DESC, and a record id paired with a date.
 */
using System;
using System.Data.SQLite;

namespace quaviVio.DataModel
{
    public class SyncDataClass
    {
        public int RECID { get; set; }
        public int EDITCOUNT { get; set; }
        public string ONLINEID { get; set; }
        public string ADDRECORDID { get; set; }
    }

    public class SyncAbbreviationClass : SyncDataClass
    {
        public string TOKEN { get; set; }
        public string DESC { get; set; }
    }

    public class SyncDateClass
    {
        public int RECID { get; set; }
        public DateTime DATE { get; set; }
    }
}
