/*
 * Defines an abbreviation record, which is a token with its description tied to a customer id. It
 * also defines the wrappers that carry it: a server container around one record, list wrappers for
 * sending deletions and receiving records online, and the list read from the old file.
 */
using System.Collections.Generic;

namespace quaviVio.DataModel
{
    public class AbbreviationDataClass : BaseDataClass
    {
        public string TOKEN { get; set; }
        public string DESC { get; set; }
        public string customerId { get; set; }
    }

    public class AbbreviationOnlineContainerClass : BaseOnlineContainerClass
    {
        public AbbreviationDataClass record_data { get; set; } // => id
    }
    public class OnlineAbbreviationDeleteClass
    {
        public List<OnlineDeleteClass> abbreviations { get; set; }
    }
    public class OnlineAbbreviationsClass
    {
        public List<AbbreviationOnlineContainerClass> abbreviations { get; set; }
    }
    public class FileAbbreviationClass
    {
        public List<AbbreviationDataClass> ABBREV { get; set; }
    }    

}
