/*
 * Data-contract model for one parsed meaning object. Its 32-bit big ID and 64-bit SMID are kept in
 * step: each setter stores its value and derives the other through IdParser, and the SMID getter
 * fills itself lazily when only the big ID is known.
 */
using System.Runtime.Serialization;
using FennoNor;
using UMKBRequests;

namespace FennoNor.MeaningObjects.Models
{
    [DataContract]
    public class MeaningObject
    {
        /// <summary>
        /// Serialized as "id" from the private field, so deserialization writes bigId directly
        /// without the setter and leaves smid at 0 until SMID is read.
        /// </summary>
        [DataMember(Name = "id")]
        private uint bigId = 0;

        public uint BigId
        {
            get
            {
                return bigId;
            }
            set
            {
                bigId = value;
                smid = IdParser.ParseBigIdToNewBigId(value);
            }
        }

        [DataMember]
        private ulong smid = 0;

        public ulong SMID
        {
            get
            {
                // A zero smid with a nonzero bigId means no conversion has run yet; a zero big ID
                // keeps SMID at 0.
                if (smid == 0 && bigId != 0)
                    smid = IdParser.ParseBigIdToNewBigId(bigId);
                return smid;
            }
            set
            {
                smid = value;
                // The parsed value is cast to uint, which keeps its low 32 bits.
                bigId = (uint)IdParser.ParseNewBigIdToBigId(value);
            }
        }

        [DataMember]
        public string Val { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public ushort Level { get; set; }

        [DataMember]
        public string LevelName { get; set; }

        [DataMember]
        public string Pattern { get; set; }

        [DataMember]
        public string ShortName { get; set; }
    }
}
