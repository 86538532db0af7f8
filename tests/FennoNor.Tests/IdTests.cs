/*
 * Pins down the id arithmetic that SMConcept, SMConvert, SMObject and SemanticsConcept share. An
 * SMID packs a lib and an id as id·10000 + lib, and a BigID packs them as lib·10000000 + id.
 * Setting any one of Lib, ID, SMID or BigID keeps the others in step. The file also fixes how Pair
 * compares and prints, and how HashCodeHelper combines values.
 */
using FennoNor.Global.Methods;
using FennoNor.Global.Models;
using FennoNor.Semantics.Models;
using Xunit;

namespace FennoNor.Tests
{
    public class IdTests
    {
        [Fact]
        public void SMConcept_ConvertsBetweenLibIdSMIDAndBigID()
        {
            var libID = SMConcept.SMIDToLibID("120005");
            Assert.Equal((5, 12u), (libID.lib, libID.id));
            Assert.Equal(120005UL, SMConcept.LibIDToSMID(libID));
            // 500000·10000 + 7 = 5000000007 is beyond the uint range, so the SMID has to be a
            // ulong, and ParseSMID splits it back into lib and id.
            Assert.Equal(5000000007UL, SMConcept.LibIDToSMID(7, 500000));
            Assert.Equal(((ushort)7, 500000u), SMConcept.ParseSMID(5000000007));
            Assert.Equal(50000012UL, SMConcept.SMIDToBigID(120005));
            // Text that does not parse as a number gives null instead of throwing.
            Assert.Null(SMConcept.SMIDToLibID("12x"));
        }

        [Fact]
        public void SMConvert_ConvertsBetweenLibIdSMIDAndBigID()
        {
            var libID = SMConvert.SMIDToLibID("1230042");
            Assert.Equal((42, 123u), (libID.lib, libID.id));
            Assert.Equal(1230042UL, SMConvert.LibIDToSMID(libID));
            Assert.Equal(5000000007UL, SMConvert.LibIDToSMID(7, 500000));
            Assert.Equal(((ushort)7, 500000u), SMConvert.ParseSMID(5000000007));
            Assert.Equal(420000123UL, SMConvert.SMIDToBigID(1230042));
            Assert.Null(SMConvert.SMIDToLibID("-1"));
        }

        [Fact]
        public void SMObjectAndASMObject_KeepLibIdSMIDAndBigIDInStep()
        {
            var smObject = new SMObject { SMID = 120005 };
            Assert.Equal((5, 12u, 50000012UL), (smObject.Lib, smObject.ID, smObject.BigID));
            smObject.Lib = 7;
            // Changing Lib to 7 keeps ID 12 and recomputes both packed forms: 12·10000 + 7 =
            // 120007 and 7·10000000 + 12 = 70000012.
            Assert.Equal((12u, 120007UL, 70000012UL), (smObject.ID, smObject.SMID, smObject.BigID));

            ISMObject concept = new SemanticsConcept { BigID = 70000012 };
            Assert.Equal(120007UL, concept.SMID);
            Assert.True(concept.EqualSMObject(smObject));
            concept.ID = 13;
            Assert.Equal(130007UL, concept.SMID);
            concept.Lib = 5;
            Assert.Equal((130005UL, 50000013UL), (concept.SMID, concept.BigID));
            Assert.False(smObject.EqualSMObject(concept));
        }

        [Fact]
        public void Pair_EqualityAndHashAgree_AndHashCodeHelperKeepsOrder()
        {
            Assert.Equal(new Pair(5, 12), Pair.FromLib(new Pair(5, 12)));
            Assert.Equal(new Pair(5, 12).GetHashCode(), new Pair(5, 12).GetHashCode());
            Assert.NotEqual(new Pair(5, 12), new Pair(5, 13));
            Assert.NotEqual(new Pair(5, 12), new Pair(6, 12));
            Assert.Equal("[5:12]", new Pair(5, 12).ToString());

            // Each value is shifted left by its position before the XOR, so argument order changes
            // the result: 1 ^ (2<<1) = 5, while 2 ^ (1<<1) = 0.
            Assert.Equal((5, 0), (HashCodeHelper.Combine(1, 2), HashCodeHelper.Combine(2, 1)));
            Assert.Equal(1 ^ (2 << 1) ^ (3 << 2), HashCodeHelper.Combine(1, 2, 3));
            Assert.Equal("D41D8CD98F00B204E9800998ECF8427E", HashCodeHelper.GetMD5(""));
        }
    }
}
