/*
 * Holds one order row as plain settable properties, with no behaviour or checks of its own. Order
 * fields come first, then detail fields, then the detail's own department fields. Most references
 * appear as a Guid string paired with its display name.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    // ViewOrder
    public class ViewOrder
    {
        /// <summary>
        /// A flat row of the ViewOrder view that joins an order with one of its detail lines, so
        /// one order can show up on several rows.
        /// </summary>
        public String sGuid { get; set; }
        public Int32 iDDBH { get; set; }
        public String sNumber { get; set; }
        public String sName { get; set; }
        public String sGuidtBaseEmployee_Leader { get; set; }
        public String sNametBaseEmployee_Leader { get; set; }
        public String sGuidtBaseMonth { get; set; }
        public String sNametBaseMonth { get; set; }
        public DateTime dStartDate { get; set; }
        public DateTime dEndDate { get; set; }
        public Boolean bEndDate { get; set; }
        /// <summary>
        /// Unlike the start and end dates, this and dCreateDate are nullable, so a missing value is
        /// null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? d_StopDate { get; set; }
        /// <summary>
        /// Order-level amounts repeat on every detail row of the same order, so summing them over
        /// rows overcounts: three detail lines with a total of 900 add up to 2700.
        /// </summary>
        public Decimal nBudgetMoneyTotal { get; set; }
        public String sGuidtBaseState { get; set; }
        public String sNametBaseState { get; set; }
        public String sGuidtBaseCategory { get; set; }
        public String sNametBaseCategory { get; set; }

        public Boolean bValid { get; set; }
        public String sRemark { get; set; }
        public String sRangeText { get; set; }
        public String sGuidtBaseOperator { get; set; }
        public String sNametBaseOperator { get; set; }
        public String sGuidtBaseDepartment { get; set; }
        public String sNametBaseDepartment { get; set; }
        public String sGuidtBaseDepartmentSub { get; set; }
        public String sNametBaseDepartmentSub { get; set; }
        public Decimal nClearArrearssTotal { get; set; }
        public DateTime? dCreateDate { get; set; }

        public String DetailGuid { get; set; }
        public String sGuidtWorkOrder { get; set; }
        public String sGuidtBaseEmployee { get; set; }
        public String sNametBaseEmployee { get; set; }
        public Decimal nWorkDateCount { get; set; }
        public Decimal nBudgetMoney { get; set; }
        public String OrderDetailsRemark { get; set; }
        public String sTaskText { get; set; }
        public Decimal nClearArrears { get; set; }


        /// <summary>
        /// These are kept apart from the order's department fields above, so rows of one order can
        /// name different departments.
        /// </summary>
        public String DetailDepartmentGuid { get; set; }
        public String DetailDepartmentName { get; set; }
        public String DetailDepartmentSubGuid { get; set; }
        public String DetailDepartmentSubName { get; set; }
    }
}
