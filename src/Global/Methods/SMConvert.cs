/*
 * Packs a library number and an item id into one decimal value, id * 10000 + lib, and unpacks it;
 * BigID instead puts lib high: lib * 10000000 + id.
 */
using FennoNor.Global.Models;

namespace FennoNor.Global.Methods
{
    public class SMConvert
    {
        private const int DifULongID = 10000;
        public const ulong BigIDShifdt = 10000000;


        /// <summary>
        /// Returns null when the text is not an unsigned integer.
        /// </summary>
        public static LibID SMIDToLibID(string smid)
        {
            if (ulong.TryParse(smid, out ulong smidLong)) return SMIDToLibID(smidLong);
            else return null;
        }
        /// <summary>
        /// The last four decimal digits become lib; for example, 1230042 gives id 123 and lib 42.
        /// </summary>
        public static LibID SMIDToLibID(ulong smid)
        {
            return new LibID()
            {
                id = (uint)(smid / DifULongID),
                lib = (ushort)(smid % DifULongID),
            };
        }
        public static ulong LibIDToSMID(LibID libID)
        {
            return libID.id * (ulong)DifULongID + libID.lib;
        }
        public static ulong LibIDToSMID(ushort lib, uint id)
        {
            return id * (ulong)DifULongID + lib;
        }
        /// <summary>
        /// Reorders the same fields, so 1230042 becomes 42 * 10000000 + 123 = 420000123.
        /// </summary>
        public static ulong SMIDToBigID(ulong smid)
        {
            var vars = ParseSMID(smid);
            return GetBigID(vars.lib, vars.id);
        }
        public static ulong GetBigID(ushort lib, uint id)
        {
            return lib * BigIDShifdt + id;
        }
        /// <summary>
        /// Same split as SMIDToLibID, returned as a tuple; the subtraction yields the remainder.
        /// </summary>
        public static (ushort lib, uint id) ParseSMID(ulong value)
        {
            uint id = (uint)(value / DifULongID);
            ushort lib = (ushort)(value - id * DifULongID);
            return (lib, id);
        }
    }
}
