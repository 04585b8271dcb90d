using System;
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    /// <summary>
    /// Links one work-log detail to one charge with the amount cleared and the date.
    /// </summary>
    public class tWorkChargesClearArrear
    {
        public string sGuid { get; set; }
        public string sGuidtWorkLogDetail { get; set; }
        public string sGuidtWorkCharges { get; set; }
        public decimal nClearArrears { get; set; }
        public DateTime dClearArrearsDate { get; set; }
    }
}
