// Uses the library as a program would, against the service that UMKB_SERVER points at.
using System;
using System.Collections.Generic;
using System.Linq;
using FennoNor;
using FennoNor.Auth.Methods;
using FennoNor.Global.Models;
using FennoNor.Global.Models.Requests;
using FennoNor.Modeling.Methods;
using FennoNor.Modeling.Models.Requests;
using FennoNor.Names.Methods;
using FennoNor.Names.Models;
using FennoNor.Names.Models.Requests;

var server = Config.Server.Dev;
// The id and alert are only printed, not checked, so a refused login still goes on to the calls
// below.
var user = Auth.CheckAuthGetUserID(new RequestAuthKey { login = "editor", authkey = "ed1t-0r5" }, server);
Console.WriteLine($"user {user.UserID}: {user.alert.code} {user.alert.message}");

// The one concept whose names are listed before and after the changes below.
var concept = new RequestNames { libids = new List<Pair> { new Pair(902, 1) } };
void PrintNames(string title)
{
    var names = Names.GetNamesDB(concept, server);
    Console.WriteLine($"{title}: {names.alert.code}");
    foreach (var (key, fields) in names.result)
        Console.WriteLine($"  {key}: " + string.Join(", ", fields.Select(f => $"{f.id} {f.field} {f.text}")));
}
PrintNames("names of 902:1");

// No id is given for the new name; its id is read back from the log and used by the rename.
var add = ModelingNames.SetNames(new RequestModelingNames
{
    Elements = { new FieldsNames { master_id = 1, field = "synonym", text = "гемикрания" } }
}, server);
// Single throws unless the log holds exactly one row.
var added = add.log.Single();
Console.WriteLine($"added name {added.id}: {added.result}, {add.totaladd} added");

// Sends the id read back above, so this element refers to the name just added; the outcome is read
// from totalupdata and totalerror.
var rename = ModelingNames.SetNames(new RequestModelingNames
{
    Elements = { new FieldsNames { id = (uint)added.id, master_id = 1, lang = "ru", field = "synonym", text = "гемикрания, приступ" } }
}, server);
Console.WriteLine($"renamed: {rename.totalupdata} updated, {rename.totalerror} errors");
// Lists the names again so the changed text shows next to the first listing.
PrintNames("names of 902:1 now");
