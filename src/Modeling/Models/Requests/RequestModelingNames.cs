/*
 * Input to ModelingNames.SetNames: the caller's permit and the name elements to apply. Both start
 * non-null.
 */
using FennoNor.Global.Models;
using FennoNor.Names.Models;
using System.Collections.Generic;

namespace FennoNor.Modeling.Models.Requests
{
    public class RequestModelingNames
    {
        public Permit Permit { get; set; } = new Permit();

        public List<FieldsNames> Elements { get; set; } = new List<FieldsNames>();
    }
}
