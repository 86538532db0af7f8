/*
 * Holds one Permit and a FieldsNames list, both non-null from construction.
 */
using System.Collections.Generic;
using FennoNor.Global.Models;

namespace FennoNor.Names.Models.Requests
{
    public class RequestSetNames
    {
        public Permit Permit = new Permit();
        public List<FieldsNames> Elements = new List<FieldsNames>();
    }
}
