/*
 * Typed tables for ccrm_service.Service, holding one Configuration text per service id, and for
 * ccrm_service.ServiceSchedule, holding a run schedule per service and sub id. The adapters below
 * fill and update them through ModuleTableAdapter's generated SQL. The table classes are
 * constructed directly by callers, because SettingsDS itself adds no tables.
 */
using System;
using System.Data;

namespace CRMManager.ModuleManagement
{
    /// <summary>The settings of the service modules: their configuration and their run schedules.</summary>
    public class SettingsDS : DataSet
    {
        public class ServiceDataTable : ModuleTable<ServiceRow>
        {
            /// <summary>
            /// ServiceId is the primary key, so Update matches rows by it. No WithDefaults call is
            /// made here, so missing values stay DBNull.
            /// </summary>
            public ServiceDataTable() : base("Service", "ServiceId", "ServiceId Configuration") { }
            public ServiceRow AddServiceRow(string ServiceId, string Configuration) { return Add(ServiceId, Configuration); }
        }

        public class ServiceRow : ModuleRow
        {
            internal ServiceRow(DataRowBuilder b) : base(b) { }
            public string Configuration { get => Get<string>(); set => Set(value); }
        }

        public class ServiceScheduleDataTable : ModuleTable<ServiceScheduleRow>
        {
            /// <summary>
            /// Composite key ServiceId, SubId; Find takes its values in that order. Period and
            /// StartingAt have no defaults, so a NULL in either throws when read through the row
            /// property, while a NULL Weekdays reads as "".
            /// </summary>
            public ServiceScheduleDataTable() : base("ServiceSchedule", "ServiceId,SubId", "ServiceId SubId Weekdays Period:int StartingAt:date") { }
            /// <summary>
            /// Returns null when no row has both ids; FullTextMgmtcs tests for this before
            /// inserting a default row.
            /// </summary>
            public ServiceScheduleRow FindByServiceIdSubId(string ServiceId, string SubId) { return Find(ServiceId, SubId); }
            public ServiceScheduleRow AddServiceScheduleRow(string ServiceId, string SubId, string Weekdays, int Period, DateTime StartingAt)
            {
                return Add(ServiceId, SubId, Weekdays, Period, StartingAt);
            }
        }

        public class ServiceScheduleRow : ModuleRow
        {
            internal ServiceScheduleRow(DataRowBuilder b) : base(b) { }
            public string Weekdays { get => Get<string>(); set => Set(value); }
            public int Period { get => Get<int>(); set => Set(value); }
            public DateTime StartingAt { get => Get<DateTime>(); set => Set(value); }
        }
    }
}

namespace CRMManager.ModuleManagement.SettingsDSTableAdapters
{
    /// <summary>The Service row of one module; each module's namespace holds an adapter for its own row.</summary>
    public class ServiceTableAdapter : ModuleTableAdapter
    {
        private readonly string _serviceId;
        public ServiceTableAdapter(string serviceId) { _serviceId = serviceId; }

        public int Fill(SettingsDS.ServiceDataTable t)
        {
            // Builds a SELECT of [ServiceId], [Configuration] from ccrm_service.Service, filtered
            // on the parameter @ServiceId. The base Fill clears the table first, so at most one
            // row is left for the id this adapter was given.
            return Fill(t, Select(t, "ccrm_service.Service") + " WHERE ServiceId = @ServiceId", "@ServiceId", _serviceId);
        }

        public int Update(SettingsDS.ServiceDataTable t) { return Update(t, "ccrm_service.Service"); }
    }

    public class ServiceScheduleTableAdapter : ModuleTableAdapter
    {
        /// <summary>
        /// Loads every schedule row of every service; callers pick theirs with
        /// FindByServiceIdSubId.
        /// </summary>
        public int Fill(SettingsDS.ServiceScheduleDataTable t) { return Fill(t, Select(t, "ccrm_service.ServiceSchedule")); }
        public int Update(SettingsDS.ServiceScheduleDataTable t) { return Update(t, "ccrm_service.ServiceSchedule"); }
    }
}
