//------------------------------------------------------------------------------
// User settings of the program, in the form of a Visual Studio settings designer file.
// DatabaseFile names the local database; a relative name lies in the user's local
// application data folder. The online account's settings keep the names their callers use
// (their defaults are the demo account of stubs/OnlineServer/seed.json); OnlineServiceAddress,
// in the program's .config file, is the online service's address.
//------------------------------------------------------------------------------

namespace quaviVio.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CompanyLocation {
            get { return ((string)(this["CompanyLocation"])); }
            set { this["CompanyLocation"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomerAdmin {
            get { return ((bool)(this["CustomerAdmin"])); }
            set { this["CustomerAdmin"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("slips.db")]
        public string DatabaseFile {
            get { return ((string)(this["DatabaseFile"])); }
            set { this["DatabaseFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("demo@example.com")]
        public string onlineEmail {
            get { return ((string)(this["onlineEmail"])); }
            set { this["onlineEmail"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("demo")]
        public string onlinePassword {
            get { return ((string)(this["onlinePassword"])); }
            set { this["onlinePassword"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string attachmentsPath {
            get { return ((string)(this["attachmentsPath"])); }
            set { this["attachmentsPath"] = value; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OnlineServiceAddress {
            get { return ((string)(this["OnlineServiceAddress"])); }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecurityAddEditClients {
            get { return ((bool)(this["SecurityAddEditClients"])); }
            set { this["SecurityAddEditClients"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SecurityHideSlips {
            get { return ((bool)(this["SecurityHideSlips"])); }
            set { this["SecurityHideSlips"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecuritySeeRates {
            get { return ((bool)(this["SecuritySeeRates"])); }
            set { this["SecuritySeeRates"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecuritySetRates {
            get { return ((bool)(this["SecuritySetRates"])); }
            set { this["SecuritySetRates"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingAllowMultipleTimers {
            get { return ((bool)(this["SettingAllowMultipleTimers"])); }
            set { this["SettingAllowMultipleTimers"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SettingCopyActivity {
            get { return ((bool)(this["SettingCopyActivity"])); }
            set { this["SettingCopyActivity"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SettingCopyClient {
            get { return ((bool)(this["SettingCopyClient"])); }
            set { this["SettingCopyClient"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long SettingCopyClientID {
            get { return ((long)(this["SettingCopyClientID"])); }
            set { this["SettingCopyClientID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingCopyDates {
            get { return ((bool)(this["SettingCopyDates"])); }
            set { this["SettingCopyDates"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SettingCopyEndDate {
            get { return ((string)(this["SettingCopyEndDate"])); }
            set { this["SettingCopyEndDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long SettingCopyExpenseID {
            get { return ((long)(this["SettingCopyExpenseID"])); }
            set { this["SettingCopyExpenseID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long SettingCopyReferenceID {
            get { return ((long)(this["SettingCopyReferenceID"])); }
            set { this["SettingCopyReferenceID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SettingCopyStartDate {
            get { return ((string)(this["SettingCopyStartDate"])); }
            set { this["SettingCopyStartDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long SettingCopyTimeID {
            get { return ((long)(this["SettingCopyTimeID"])); }
            set { this["SettingCopyTimeID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingDecimalTime {
            get { return ((bool)(this["SettingDecimalTime"])); }
            set { this["SettingDecimalTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public long SettingDefaultUser {
            get { return ((long)(this["SettingDefaultUser"])); }
            set { this["SettingDefaultUser"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8.25")]
        public float SettingFontSize {
            get { return ((float)(this["SettingFontSize"])); }
            set { this["SettingFontSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingIncludeOnBill {
            get { return ((bool)(this["SettingIncludeOnBill"])); }
            set { this["SettingIncludeOnBill"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingNN2Activity {
            get { return ((bool)(this["SettingNN2Activity"])); }
            set { this["SettingNN2Activity"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingNN2Client {
            get { return ((bool)(this["SettingNN2Client"])); }
            set { this["SettingNN2Client"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingNN2Reference {
            get { return ((bool)(this["SettingNN2Reference"])); }
            set { this["SettingNN2Reference"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingNN2User {
            get { return ((bool)(this["SettingNN2User"])); }
            set { this["SettingNN2User"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SettingOnSlipSave {
            get { return ((int)(this["SettingOnSlipSave"])); }
            set { this["SettingOnSlipSave"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingRestoreWindows {
            get { return ((bool)(this["SettingRestoreWindows"])); }
            set { this["SettingRestoreWindows"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte SettingRounding {
            get { return ((byte)(this["SettingRounding"])); }
            set { this["SettingRounding"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingRunOnStartup {
            get { return ((bool)(this["SettingRunOnStartup"])); }
            set { this["SettingRunOnStartup"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SettingShowApproval {
            get { return ((bool)(this["SettingShowApproval"])); }
            set { this["SettingShowApproval"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SettingShowReference {
            get { return ((bool)(this["SettingShowReference"])); }
            set { this["SettingShowReference"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SettingUseTimer {
            get { return ((bool)(this["SettingUseTimer"])); }
            set { this["SettingUseTimer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SlipListActivitiesFilter {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["SlipListActivitiesFilter"])); }
            set { this["SlipListActivitiesFilter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int SlipListActivityColumnOrder {
            get { return ((int)(this["SlipListActivityColumnOrder"])); }
            set { this["SlipListActivityColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int SlipListActivityColumnWidth {
            get { return ((int)(this["SlipListActivityColumnWidth"])); }
            set { this["SlipListActivityColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int SlipListBillingStatusColumnOrder {
            get { return ((int)(this["SlipListBillingStatusColumnOrder"])); }
            set { this["SlipListBillingStatusColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int SlipListBillingStatusColumnWidth {
            get { return ((int)(this["SlipListBillingStatusColumnWidth"])); }
            set { this["SlipListBillingStatusColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SlipListBillingStatusFilter {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["SlipListBillingStatusFilter"])); }
            set { this["SlipListBillingStatusFilter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int SlipListClientColumnOrder {
            get { return ((int)(this["SlipListClientColumnOrder"])); }
            set { this["SlipListClientColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int SlipListClientColumnWidth {
            get { return ((int)(this["SlipListClientColumnWidth"])); }
            set { this["SlipListClientColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SlipListClientsFilter {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["SlipListClientsFilter"])); }
            set { this["SlipListClientsFilter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SlipListDateColumnOrder {
            get { return ((int)(this["SlipListDateColumnOrder"])); }
            set { this["SlipListDateColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int SlipListDateColumnWidth {
            get { return ((int)(this["SlipListDateColumnWidth"])); }
            set { this["SlipListDateColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int SlipListDescColumnOrder {
            get { return ((int)(this["SlipListDescColumnOrder"])); }
            set { this["SlipListDescColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int SlipListDescColumnWidth {
            get { return ((int)(this["SlipListDescColumnWidth"])); }
            set { this["SlipListDescColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2020-01-01")]
        public global::System.DateTime SlipListEndDate {
            get { return ((global::System.DateTime)(this["SlipListEndDate"])); }
            set { this["SlipListEndDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int SlipListIDColumnOrder {
            get { return ((int)(this["SlipListIDColumnOrder"])); }
            set { this["SlipListIDColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("54")]
        public int SlipListIDColumnWidth {
            get { return ((int)(this["SlipListIDColumnWidth"])); }
            set { this["SlipListIDColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SlipListLiveLink {
            get { return ((bool)(this["SlipListLiveLink"])); }
            set { this["SlipListLiveLink"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point SlipListLocation {
            get { return ((global::System.Drawing.Point)(this["SlipListLocation"])); }
            set { this["SlipListLocation"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int SlipListReferenceColumnOrder {
            get { return ((int)(this["SlipListReferenceColumnOrder"])); }
            set { this["SlipListReferenceColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int SlipListReferenceColumnWidth {
            get { return ((int)(this["SlipListReferenceColumnWidth"])); }
            set { this["SlipListReferenceColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SlipListReferencesFilter {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["SlipListReferencesFilter"])); }
            set { this["SlipListReferencesFilter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SlipListShowActivityColumn {
            get { return ((bool)(this["SlipListShowActivityColumn"])); }
            set { this["SlipListShowActivityColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SlipListShowBillingStatusColumn {
            get { return ((bool)(this["SlipListShowBillingStatusColumn"])); }
            set { this["SlipListShowBillingStatusColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SlipListShowClientColumn {
            get { return ((bool)(this["SlipListShowClientColumn"])); }
            set { this["SlipListShowClientColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SlipListShowDescColumn {
            get { return ((bool)(this["SlipListShowDescColumn"])); }
            set { this["SlipListShowDescColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SlipListShowReferenceColumn {
            get { return ((bool)(this["SlipListShowReferenceColumn"])); }
            set { this["SlipListShowReferenceColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SlipListShowUserColumn {
            get { return ((bool)(this["SlipListShowUserColumn"])); }
            set { this["SlipListShowUserColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SlipListShowValueColumn {
            get { return ((bool)(this["SlipListShowValueColumn"])); }
            set { this["SlipListShowValueColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("690, 605")]
        public global::System.Drawing.Size SlipListSize {
            get { return ((global::System.Drawing.Size)(this["SlipListSize"])); }
            set { this["SlipListSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SlipListSlipType {
            get { return ((int)(this["SlipListSlipType"])); }
            set { this["SlipListSlipType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SlipListSortAscending {
            get { return ((bool)(this["SlipListSortAscending"])); }
            set { this["SlipListSortAscending"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte SlipListSortColumn {
            get { return ((byte)(this["SlipListSortColumn"])); }
            set { this["SlipListSortColumn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2020-01-01")]
        public global::System.DateTime SlipListStartDate {
            get { return ((global::System.DateTime)(this["SlipListStartDate"])); }
            set { this["SlipListStartDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int SlipListStatusColumnOrder {
            get { return ((int)(this["SlipListStatusColumnOrder"])); }
            set { this["SlipListStatusColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("26")]
        public int SlipListStatusColumnWidth {
            get { return ((int)(this["SlipListStatusColumnWidth"])); }
            set { this["SlipListStatusColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SlipListStatusFilter {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["SlipListStatusFilter"])); }
            set { this["SlipListStatusFilter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int SlipListTimeColumnOrder {
            get { return ((int)(this["SlipListTimeColumnOrder"])); }
            set { this["SlipListTimeColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SlipListTotalOption {
            get { return ((int)(this["SlipListTotalOption"])); }
            set { this["SlipListTotalOption"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SlipListUseFilter {
            get { return ((int)(this["SlipListUseFilter"])); }
            set { this["SlipListUseFilter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int SlipListUserColumnOrder {
            get { return ((int)(this["SlipListUserColumnOrder"])); }
            set { this["SlipListUserColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int SlipListUserColumnWidth {
            get { return ((int)(this["SlipListUserColumnWidth"])); }
            set { this["SlipListUserColumnWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SlipListUsersFilter {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["SlipListUsersFilter"])); }
            set { this["SlipListUsersFilter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int SlipListValueColumnOrder {
            get { return ((int)(this["SlipListValueColumnOrder"])); }
            set { this["SlipListValueColumnOrder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime SubscriptionLastValidated {
            get { return ((global::System.DateTime)(this["SubscriptionLastValidated"])); }
            set { this["SubscriptionLastValidated"] = value; }
        }
    }
}
