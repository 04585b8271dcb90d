/*
 * Carries one page of query results plus its page number, page count, page size and total row
 * count.
 */
using System.Collections.Generic;

namespace ProjectManageApp.Data.Infrastructure
{
    public class PagedResult<T> 
    {
        public IList<T> Results { get; set; }
        public int CurrentPage { get; set; }
        public int PageCount { get; set; }
        public int PageSize { get; set; }
        public int RowCount { get; set; }
    }
}
