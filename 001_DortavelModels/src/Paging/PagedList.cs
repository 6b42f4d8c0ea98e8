using System.Collections.Generic;
using Dortavel.Interfaces;

namespace Dortavel.Paging
{
    /// <summary>
    /// The items of one page of a longer list.
    /// </summary>
    public class PagedList<T> : List<T>, IPagedList
    {
    }
}
