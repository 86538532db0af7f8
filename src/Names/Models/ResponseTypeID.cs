/*
 * Chooses the ID form a service returns; GetDateList always requests BigId.
 */
namespace FennoNor.Names.Models
{
    public enum ResponseTypeID
    {
        BigId,
        LongId,
        ILib
    }
}
