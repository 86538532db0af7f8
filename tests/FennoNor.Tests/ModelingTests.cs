/*
 * Tests the batch edit path. Modeling.Send posts add, update and delete rows for one model and
 * lib, and returns a report with a log entry per row and totals per action. ModelingNames.SetNames
 * builds such a batch from name elements, choosing each element's action from its fields. The last
 * test reads the names back through Names.GetNamesDB to confirm the batch took effect.
 */
using System.Collections.Generic;
using System.Linq;
using FennoNor.Global.Models;
using FennoNor.Modeling.Methods;
using FennoNor.Modeling.Models;
using FennoNor.Modeling.Models.Requests;
using FennoNor.Names.Models;
using FennoNor.Names.Models.Requests;
using Xunit;

namespace FennoNor.Tests
{
    [Collection("service")]
    public class ModelingTests
    {
        [Fact]
        public void Send_ReportsEachRowAndCountsThem()
        {
            // The second row updates id 999 and ends up as the one error, so totalupdata stays 0
            // and that row's log result is false.
            var report = Modeling.Methods.Modeling.Send(new RequestModeling
            {
                model = "names",
                lib = 902,
                modeling = new List<FieldsUMKB>
                {
                    new FieldsUMKB { CsvId = "0", Action = "add", Model = "names", Lib = 902, MasterId = "7", Field = "name", Lang = "ru", Text = "озноб", Weight = "1" },
                    new FieldsUMKB { Action = "updat", Model = "names", Lib = 902, Id = 999, MasterId = "7", Text = "нет", Weight = "1" },
                },
            }, Config.Server.Prod);

            Assert.Equal((1, 0, 0, 1), (report.totaladd, report.totalupdata, report.totaldelet, report.totalerror));
            Assert.Equal(new[] { true, false }, report.log.Select(l => l.result));
            Assert.Equal("0", report.log[0].csv_id);
        }

        [Fact]
        public void Send_NullRequest_IsAnEmptyReport()
        {
            var report = Modeling.Methods.Modeling.Send(null, Config.Server.Prod);

            // A null request yields a report whose log is null rather than empty, and whose totals
            // are all zero.
            Assert.Null(report.log);
            Assert.Equal(0, report.totaladd + report.totalupdata + report.totaldelet + report.totalerror);
        }

        [Fact]
        public void SetNames_UpdatesAddsDeletesAndSkipsInOneBatch()
        {
            // An element with an id and text becomes an update, text without an id becomes an add,
            // and an id with empty text becomes a delete. The fourth element has neither, and
            // since only three log entries come back, it is skipped.
            var report = ModelingNames.SetNames(new RequestModelingNames
            {
                Elements =
                {
                    new FieldsNames { id = 10, master_id = 5, lang = "ru", field = "name", text = "жар, горячка", weight = 9 },
                    new FieldsNames { master_id = 5, lang = "en", field = "synonym", text = "pyrexia", weight = 3 },
                    new FieldsNames { id = 11, master_id = 5, text = "" },
                    new FieldsNames { master_id = 5 },
                },
            }, Config.Server.Prod);

            Assert.Equal(new[] { "updat", "add", "delet" }, report.log.Select(l => l.action));
            // CsvId is the position of the add in the batch.
            Assert.Equal("1", report.log[1].csv_id);
            Assert.Equal(0, report.totalerror);

            var names = Names.Methods.Names.GetNamesDB(new RequestNames { libids = new List<Pair> { new Pair(902, 5) } }, Config.Server.Prod);
            var texts = names.result.Single().Value.Select(n => (n.text, n.lang, n.weight));
            // Only the updated and added names remain for master 5 of lib 902; the deleted id 11
            // is gone.
            Assert.Equal(new[] { ("жар, горячка", "ru", (byte)9), ("pyrexia", "en", (byte)3) }, texts);
        }
    }
}
