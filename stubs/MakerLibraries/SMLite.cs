// Stand-in for the maker's SMLite library: LibId and its SMID encoding (id * 10000 + lib).
namespace SMLite.Models
{
    public class LibId
    {
        public static ulong GetULongId(ushort lib, uint id) => id * 10000UL + lib;
    }
}
