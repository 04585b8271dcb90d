using ProjectManageApp.Domain;

namespace ProjectManageApp.Model
{
    /// <summary>
    /// Bundles one work log, one work log detail and one category domain object.
    /// </summary>
    public class WorkLogsModel
    {
        public tWorkLog workLog { get; set; }

        public tWorkLogDetail workLogDetails { get; set; }

        public tBaseCategory baseCategory { get; set; }
    }
}
