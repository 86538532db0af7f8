/*
 * Response model holding lists of FieldsNames keyed by object, plus an alert.
 */
using System;
using System.Collections.Generic;
using FennoNor;
using FennoNor.Global.Models;

namespace FennoNor.Names.Models.Responses
{
    public class ResponseNamesDB : UMKBRequests.Responses.UMKB.ResponseGetNamesMoreDB
    {
        public Dictionary<Object, List<FieldsNames>> result { get; set; }
        /// <summary>
        /// Starts as a new Alert, so it is non-null unless something assigns null.
        /// </summary>
        public Alert alert { get; set; } = new Alert();

    }
}
