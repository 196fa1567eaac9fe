/*
 * Holds one page of items together with paging metadata, and slices an in-memory sequence into
 * such a page; PagingResponse pairs a plain item list with the same metadata.
 */
using ValriRex.Shared.Models.RequestFeatures;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace ValriRex.Shared.Models.Paging
{
    public class PagedList<T> : List<T> where T : class
    {

        public MetaData MetaData { get; set; }

        public PagedList(List<T> items, int count, int pageNumber, int pageSize)
        {
            // TotalPages rounds up: 25 items at page size 10 give 3 pages.
            MetaData = new MetaData
            {
                TotalCount = count,
                CurrentPage = pageNumber,
                PageSize = pageSize,
                TotalPages = (int)Math.Ceiling(count / (double)pageSize)
            };

            AddRange(items);
        }

        public static PagedList<T> ToPagedList(IEnumerable<T> sourceItems, int pageNumber, int pageSize)
        {
            var count = sourceItems.Count();
            // Page numbers start at 1: page 3 of size 10 skips 20 items and takes up to 10, and a
            // page past the end gives an empty list while the count stays the full total.
            var items = sourceItems.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList();
            return new PagedList<T>(items, count, pageNumber, pageSize);
        }
    }

    public class PagingResponse<T> where T : class
    {
        public List<T> Items { get; set; }
        public MetaData MetaData { get; set; }

    }
}
