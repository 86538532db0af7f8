/*
 * Converts between three numeric forms of an object ID. The first is the lib and id pair. The
 * second is the SMID, equal to id * 10000 + lib. The third is the BigID, equal to lib * 10,000,000
 * + id.
 */
using FennoNor.Global.Models;

namespace FennoNor.Global.Methods
{
    public class Crutches
    {
        
    }

    public class SMConcept
    {
        private const int DifULongID = 10000;
        public const ulong BigIDShifdt = 10_000_000;

        public static LibID SMIDToLibID(string smid)
        {
            // A non-numeric string gives null rather than throwing.
            if (ulong.TryParse(smid, out ulong id) == false)
                return null;

            return SMIDToLibID(id);
        }

        /// <summary>
        /// Lib takes the low four digits, so this holds only while lib is below 10000. For example,
        /// SMID 1234560007 gives id 123456 and lib 7.
        /// </summary>
        public static LibID SMIDToLibID(ulong smid) => new LibID
        {
            id = (uint)(smid / DifULongID),
            lib = (ushort)(smid % DifULongID),
        };
        public static ulong LibIDToSMID(LibID libID) => (ulong)libID.id * DifULongID + libID.lib;
        public static ulong LibIDToSMID(ushort lib, uint id) => (ulong)id * DifULongID + lib;

        public static ulong SMIDToBigID(ulong smid)
        {
            (ushort lib, uint id) = ParseSMID(smid);
            return GetBigID(lib, id);
        }

        public static ulong GetBigID(ushort lib, uint id)
        {
            // Lib 7 with id 123456 gives 70,123,456. Id must stay below 10,000,000 to keep the two
            // parts apart.
            return ((ulong)lib) * BigIDShifdt + id;
        }

        public static (ushort, uint) ParseSMID(ulong value)
        {
            var id = (uint)(value / DifULongID);
            // id * DifULongID is computed in uint, so it can wrap for an id above about 429496.
            var lib = (ushort)(value - (id * DifULongID));

            return (lib, id);
        }
    }
}
