/*
 * Builds a WorkLogQuery straight from the request's query string, bypassing the default binding
 * logic.
 */
using System.Web.Mvc;


namespace ProjectManageApp.Model
{
    public class WorkLogQueryModelBinder : DefaultModelBinder
    {
        /// <summary>
        /// The bindingContext argument is not used, so posted form values and route values are
        /// ignored.
        /// </summary>
        public override object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var q = controllerContext.HttpContext.Request.QueryString;

            // A query-string key that is absent leaves its property null, because the collection's
            // indexer returns null for missing keys.
            var query = new WorkLogQuery();
            query.CreateDateStart = q["CreateDateStart"];
            query.CreateDateEnd = q["CreateDateEnd"];
            query.NametBaseEmployee = q["NametBaseEmployee"];
            query.Overtime = q["Overtime"];
      
            return query;
        }
    }
}
