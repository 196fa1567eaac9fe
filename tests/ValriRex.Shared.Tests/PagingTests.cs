/*
 * Checks that a paged list slices the source and fills its metadata, and that the paging parameter
 * caps page size and adds optional filter fields to its query string only once they are set.
 */
using ValriRex.Shared.Models.Paging;
using ValriRex.Shared.Models.RequestFeatures;

namespace ValriRex.Shared.Tests;

public class PagingTests
{
    [Theory]
    [InlineData(1, "1,2,3,4,5,6,7,8,9,10", false, true)]
    [InlineData(2, "11,12,13,14,15,16,17,18,19,20", true, true)]
    [InlineData(3, "21,22,23,24,25", true, false)]
    public void Paged_list_takes_the_page_and_fills_meta_data(int page, string expected, bool hasPrevious, bool hasNext)
    {
        var source = Enumerable.Range(1, 25).Select(x => x.ToString());

        // Twenty-five items at ten per page make three pages: 1–10, 11–20, and 21–25 on the short
        // last page.
        var list = PagedList<string>.ToPagedList(source, page, 10);

        Assert.Equal(expected, string.Join(",", list));
        Assert.Equal(25, list.MetaData.TotalCount);
        Assert.Equal(3, list.MetaData.TotalPages);
        Assert.Equal(hasPrevious, list.MetaData.HasPrevious);
        Assert.Equal(hasNext, list.MetaData.HasNext);
    }

    [Fact]
    public void Paging_parameter_caps_page_size_and_builds_query_string()
    {
        var parameter = new PagingParameter { PageNumber = 2, PageSize = 5000 };

        // A requested size of 5000 is held at 1000. FilterString and SearchInFields stay out of
        // the query until set, then follow in that fixed order.
        Assert.Equal(1000, parameter.PageSize);
        Assert.Equal("PageNumber=2&PageSize=1000", parameter.ToQueryString);

        parameter.PageSize = 50;
        parameter.FilterString = "active";
        Assert.Equal("PageNumber=2&PageSize=50&FilterString=active", parameter.ToQueryString);

        parameter.SearchInFields = "SiteTitle";
        Assert.Equal("PageNumber=2&PageSize=50&FilterString=active&SearchInFields=SiteTitle", parameter.ToQueryString);
    }
}
