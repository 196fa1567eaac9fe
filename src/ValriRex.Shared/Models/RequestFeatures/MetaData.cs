/*
 * Describes where one page sits among all pages; HasPrevious and HasNext compare CurrentPage with
 * 1 and with TotalPages.
 */
namespace ValriRex.Shared.Models.RequestFeatures
{
    public class MetaData
    {
        public int CurrentPage { get; set; }
        public int TotalPages { get; set; }
        public int PageSize { get; set; }
        public int TotalCount { get; set; }

        public bool HasPrevious => CurrentPage > 1;
        public bool HasNext => CurrentPage < TotalPages;
    }
}
