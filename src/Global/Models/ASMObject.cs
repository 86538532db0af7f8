/*
 * Keeps a library number, a record ID and two combined 64-bit identifiers in step. Every setter
 * goes through UpdateLibID, which stores the lib/ID pair and recomputes both combined forms from
 * it through IdParser. Setting SMID or BigID first parses the value into a pair, so the stored
 * combined values are always rebuilt from that pair rather than kept as assigned.
 */
using UMKBRequests;

namespace FennoNor.Global.Models
{
    public abstract class ASMObject : ISMObject
    {
        private ushort lib;
        public ushort Lib
        {
            get
            {
                return lib;
            }
            set
            {
                // Passes the current ID, so only the library part changes and both combined IDs
                // are recomputed.
                UpdateLibID(value, ID);
            }
        }

        private uint id;

        public uint ID
        {
            get
            {
                return id;
            }
            set
            {
                UpdateLibID(Lib, value);
            }
        }

        private ulong smid;

        public ulong SMID
        {
            get
            {
                return smid;
            }
            set
            {
                (ushort, uint) libId = IdParser.ParseNewBigId(value);
                UpdateLibID(libId.Item1, libId.Item2);
            }
        }

        private ulong bigid;

        public ulong BigID
        {
            get
            {
                return bigid;
            }
            set
            {
                (ushort, uint) libId = IdParser.ParseBigId(value);
                UpdateLibID(libId.Item1, libId.Item2);
            }
        }

        /// <summary>
        /// Only writer of the four backing fields; both combined values come from the parameters,
        /// not from the old fields.
        /// </summary>
        void UpdateLibID(ushort lib, uint id)
        {
            this.lib = lib;
            this.id = id;
            smid = IdParser.GetNewBigId(lib, id);
            bigid = IdParser.GetBigId(lib, id);
        }

        /// <summary>
        /// Identity is the lib/ID pair alone, since the combined IDs are derived from it.
        /// </summary>
        public bool EqualSMObject(ISMObject smObject)
        {
            return Lib == smObject.Lib && ID == smObject.ID;
        }
    }
}
