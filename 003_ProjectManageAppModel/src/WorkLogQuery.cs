namespace ProjectManageApp.Model
{
    /// <summary>
    /// Holds work log filter values, all kept as raw strings with no parsing or validation.
    /// </summary>
    public class WorkLogQuery
    {
        public string NametBaseEmployee { get; set; }

        public string CreateDateStart { get; set; }

        public string CreateDateEnd { get; set; }

        public string Overtime { get; set; }

        /// <summary>
        /// Left null by WorkLogQueryModelBinder, which sets only the other four properties.
        /// </summary>
        public string Cols { get; set; }

        public string Names { get; set; }
    }
}
