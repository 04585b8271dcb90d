/*
 * Holds a charge record as plain properties: its date, percent, operator id and name, and a
 * remark.
 */
using System;

namespace ProjectManageApp.Domain
{
    // tWorkCharges
    public class tWorkCharge
    {
        public String sGuid { get; set; }
        public DateTime dChargesDate { get; set; }
        public Decimal nChargesPercent { get; set; }
        public String sGuidtBaseOperator { get; set; }
        public String sNametBaseOperator { get; set; }
        public String sRemark { get; set; }
    }
}
