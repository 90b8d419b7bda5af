/*
 * Gathers the whole old file database into one object. It holds the general info plus the user,
 * client, reference, activity and abbreviation lists, built from the same record classes.
 */
using System.Collections.Generic;
using quaviVio.Online.Networking;

namespace quaviVio.DataModel
{
    public class FileDatabaseClass
    {
        // Database
        public InfoDataClass GENERAL { get; set; }
        public List<UserDataClass> USERS { get; set; }
        public List<ClientDataClass> CLIENTS { get; set; }
        public List<ReferenceDataClass> REFERENCES { get; set; }
        public List<ActivityDataClass> ACTIVITIES { get; set; }
        public List<AbbreviationDataClass> ABBREV { get; set; }
    }
}
