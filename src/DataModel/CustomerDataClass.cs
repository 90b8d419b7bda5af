/*
 * Describes a customer account with permission flags and the clients it may see, registered
 * devices and app settings. It is wrapped in a server container that adds email, name and
 * subscription fields. CustomerDataClass does not derive from BaseDataClass, so it has no RECID,
 * edit count, CopyFrom or sync-database helpers.
 */
using System.Collections.Generic;

namespace quaviVio.DataModel
{
    public class CreatedByMeClass
    {
        public int nameType { get; set; }
        public string addRecordId { get; set; }
    }

    public class RecIdClass
    {
        public long RECID  { get; set; }
    }

    public class CustomerSecurityClass
    {
        public int defaultUser { get; set; }
        public bool hideSlips { get; set; }
        public bool setRates { get; set; }
        public bool seeRates { get; set; }
        public bool addEditClients { get; set; }
        public bool canApproveSlips { get; set; }
        /// <summary>
        /// Each entry wraps only a RECID, so visible clients are listed by local record id, not by
        /// onlineId.
        /// </summary>
        public List<RecIdClass> visibleClients { get; set; }
    }

    public class DeviceDataClass
    {
        public string OS { get; set; }
        public string OSVer { get; set; }
        public string name { get; set; }
        public string UUID { get; set; }
        public string lastUsed { get; set; }
        public string appVer { get; set; }
    }

    public class SettingsDataClass
    {
        public int timeIncrement { get; set; }
        public bool decimalTime { get; set; }
        public bool multipleTimer { get; set; }
        public bool useTimer { get; set; }
        public bool userNN2 { get; set; }
        public bool clientNN2 { get; set; }
        public bool refNN2 { get; set; }
        public bool actNN2 { get; set; }
        public bool nn2Instead { get; set; }
    }

    public class CustomerDataClass
    {
        public string onlineId { get; set; }
        public string tsDatabaseId { get; set; }
        public bool deleted { get; set; }
        public bool admin { get; set; }
        public bool dynamicLicensing { get; set; }

        public CustomerSecurityClass security { get; set; }

        public List<DeviceDataClass> devices{ get; set; }
        public SettingsDataClass settings{ get; set; }
    }

    public class CustomerOnlineContainerClass : BaseOnlineContainerClass
    {
        public string email { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string subscription_id { get; set; }
        public string subscription_status { get; set; }
        /// <summary>
        /// The server metadata comes from BaseOnlineContainerClass, while the account details sit
        /// in record_data.
        /// </summary>
        public CustomerDataClass record_data { get; set; } // => id
    }
    public class OnlineCustomerDeleteClass
    {
        public List<OnlineDeleteClass> customers { get; set; }
    }
    public class OnlineCustomersClass
    {
        /// <summary>
        /// This property is named in the singular, unlike the plural list properties of the other
        /// online wrappers.
        /// </summary>
        public List<CustomerOnlineContainerClass> customer { get; set; }
    }
}
