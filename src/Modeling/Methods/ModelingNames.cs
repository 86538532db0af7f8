/*
 * Turns a list of name edits into modeling operations for the "names" model in library 902 and
 * sends them through Modeling.Send. Each element's text and id choose the action: delete, update
 * or add. The whole batch goes in one request with the permit's key and cache turned on.
 */
using FennoNor.Modeling.Models;
using FennoNor.Modeling.Models.Requests;
using FennoNor.Modeling.Models.Responses;
using System.Collections.Generic;
using System.Net.Http;

namespace FennoNor.Modeling.Methods
{
    public class ModelingNames
    {
        public static ResponseReport SetNames(RequestModelingNames request, Config.Server server)
        {
            List<FieldsUMKB> lst = new List<FieldsUMKB>() { };

            // A null request or null Elements throws here, so Modeling.Send's null check never
            // sees it. An empty list still sends a request with no operations.
            foreach (var x in request.Elements)
            {
                // Empty text with id>0 deletes; text with id>0 updates; text with id 0 adds. Empty
                // text with id 0 matches no branch and is skipped. Each element's own lib is
                // ignored.
                if (string.IsNullOrEmpty(x.text) && x.id > 0)
                {
                    // Delete operations carry only the action, model, record id and library.
                    lst.Add(new FieldsUMKB() { Action = "delet", Model = "names", Id = x.id, Lib = 902 });
                }
                else if (!string.IsNullOrEmpty(x.text) && x.id > 0)
                {
                    lst.Add(new FieldsUMKB()
                    {
                        Action = "updat",
                        Model = "names",
                        Id = x.id,
                        Lib = 902,
                        MasterId = x.master_id.ToString(),
                        Field = x.field,
                        Lang = x.lang,
                        Text = x.text,
                        Weight = x.weight.ToString(),
                    });
                }
                else if (!string.IsNullOrEmpty(x.text) && x.id == 0)
                {
                    lst.Add(new FieldsUMKB()
                    {
                        CsvId = lst.Count.ToString(),
                        Action = "add",
                        Model = "names",
                        Lib = 902,
                        MasterId = x.master_id.ToString(),
                        Field = x.field,
                        Lang = x.lang ?? "ru",
                        Text = x.text,
                        Weight = x.weight.ToString(),
                    });
                }
            }
            RequestModeling requestModeling = new RequestModeling()
            {
                key = request.Permit.key,
                action = "",
                model = "names",
                lib = 902,
                cache = true,
                modeling = lst,
            };
            return Modeling.Send(requestModeling, server);
        }
    }
}
