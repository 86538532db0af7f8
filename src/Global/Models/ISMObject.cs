/*
 * An object ID exposed as lib, ID, SMID and BigID, plus an equality check.
 */
namespace FennoNor.Global.Models
{
    public interface ISMObject
    {
        ushort Lib { get; set; }
        uint ID { get; set; }

        ulong SMID { get; set; }
        ulong BigID { get; set; }

        bool EqualSMObject(ISMObject smObject);
    }
}
