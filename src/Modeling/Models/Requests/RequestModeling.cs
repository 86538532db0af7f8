/*
 * Modeling batch sent as JSON by Modeling.Send: key, action, model, user, library, cache flag,
 * mode and field operations. ModelingNames leaves user and mode at 0.
 */
using System.Collections.Generic;

namespace FennoNor.Modeling.Models.Requests
{
    public class RequestModeling
    {
        public string key { get; set; }

        public string action { get; set; }

        public string model { get; set; }

        public int user { get; set; }

        public ushort lib { get; set; }

        public bool cache { get; set; }

        public int mode { get; set; }

        public List<FieldsUMKB> modeling { get; set; }
    }
}
