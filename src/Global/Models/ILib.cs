/*
 * Read-only lib and id pair that identifies an object.
 */
namespace FennoNor.Global.Models
{
    public interface ILib
    {
        ushort lib { get; }
        uint id { get; }
    }
}
