/*
 * Extension that adds per-lib filter sets to a RequestGetDoubleWhere. It creates the Request
 * dictionary when missing and returns the same request, so calls can be chained.
 */
using FennoNor.Double.Models;
using FennoNor.Double.Models.Kludge;
using FennoNor.Double.Models.Requests;
using System.Collections.Generic;

namespace FennoNor.Double.Methods.Kludge
{
    public static class DoubleWhereCrutch
    {
        public static RequestGetDoubleWhere SetRequestData(this RequestGetDoubleWhere request, params (ushort Lib, FilterDictionary filters)[] libFilters)
        {
            if (request.Request == null)
                request.Request = new Dictionary<ushort, Dictionary<string, HashSet<string>>>();

            foreach (var item in libFilters)
                request.Request.Add(item.Lib, item.filters);

            return request;
        }
    }
}
