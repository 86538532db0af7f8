/*
 * One log entry of a modeling report: action, model, CSV id, library, record ID, success flag and
 * comment.
 */
namespace FennoNor.Modeling.Models
{
    public class Logsrept
    {
        public string action { get; set; }

        public string model { get; set; }

        public string csv_id { get; set; }

        public ushort lib { get; set; }

        public int id { get; set; }

        public bool result { get; set; }

        public string coment { get; set; }
    }
}
