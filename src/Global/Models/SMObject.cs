/*
 * Value type that keeps one object ID in four forms in step. Every setter goes through
 * UpdateLibID, which stores lib and id and recomputes smid and bigid with IdParser. Setting Lib
 * reuses the current ID, and vice versa. Being a struct, each copy has its own fields, so a setter
 * called on a copy leaves the original unchanged.
 */
using UMKBRequests;

namespace FennoNor.Global.Models
{
    public struct SMObject : ISMObject
    {
        private ushort lib;
        private uint id;
        private ulong smid;
        private ulong bigid;

        public ushort Lib
        {
            get => lib;
            set
            {
                this.UpdateLibID(value, this.ID);
            }
        }

        public uint ID
        {
            get => id;
            set
            {
                this.UpdateLibID(this.Lib, value);
            }
        }

        public ulong SMID
        {
            get => smid;
            set
            {
                // SMID is decoded with ParseNewBigId and BigID with ParseBigId, matching
                // GetNewBigId and GetBigId in UpdateLibID.
                var x = IdParser.ParseNewBigId(value);
                this.UpdateLibID(x.Item1, x.Item2);
            }
        }

        public ulong BigID
        {
            get => bigid;
            set
            {
                var x = IdParser.ParseBigId(value);
                this.UpdateLibID(x.Item1, x.Item2);
            }
        }

        private void UpdateLibID(ushort lib, uint id)
        {
            this.lib = lib;
            this.id = id;
            this.smid = IdParser.GetNewBigId(lib, id);
            this.bigid = IdParser.GetBigId(lib, id);
        }

        /// <summary>
        /// Compares only lib and ID; the derived SMID and BigID are not checked.
        /// </summary>
        public bool EqualSMObject(ISMObject smObject) => smObject.ID == this.ID && smObject.Lib == this.Lib;
    }
}
