/*
 * Carries a client's paging and filter request and turns it into a query string.
 */
using ValriRex.Shared.Models.Sites;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.RequestFeatures
{
    public class PagingParameter
    {
        public long TotalRecords { get; set; }
        public int MaxPageSize { get; set; } = 1000;
        public int PageNumber { get; set; } = 1;
        public string FilterString { get; set; } = "";
        public string SearchInFields { get; set; } = "";

        private int pageSize;
        public int PageSize
        {
            get
            {
                return this.pageSize;
            }
            set
            {
                // Values above MaxPageSize are cut to it, so 5000 becomes 1000 by default;
                // MaxPageSize has to be set before PageSize, because a later change does not
                // re-clamp.
                this.pageSize = (value > MaxPageSize) ? MaxPageSize : value;
            }
        }

        public string ToQueryString
        {
            get
            {
                // Page number and size always appear, as in PageNumber=2&PageSize=20; filter and
                // search fields are added, escaped, only when they are not empty.
                var queryStringParameter = $"{nameof(PageNumber)}={PageNumber}&{nameof(PageSize)}={PageSize}";
                if (FilterString != "")
                {
                    queryStringParameter += $"&FilterString={Uri.EscapeDataString(FilterString)}";
                }
                if (SearchInFields != "")
                {
                    queryStringParameter += $"&SearchInFields={Uri.EscapeDataString(SearchInFields)}";
                }
                return queryStringParameter;
            }
        }
    }
}
