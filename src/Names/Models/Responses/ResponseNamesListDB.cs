/*
 * Result of GetNamesDB: extends a library response with lists of name fields under each key and an
 * alert that starts as an empty Alert.
 */
using UMKBRequests.Responses.UMKB;
using System.Collections.Generic;
using FennoNor.Global.Models;

namespace FennoNor.Names.Models.Responses
{
    public class ResponseNamesListDB : ResponseGetNamesMoreDB
    {
        public Dictionary<object, List<FieldsNames>> result { get; set; }

        public Alert alert { get; set; } = new Alert();
    }
}
