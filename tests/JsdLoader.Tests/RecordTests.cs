/*
 * Checks that JsdStruct.ConverByteToInt reads a byte as a signed value, that Item and JsdStruct
 * give their signed fields those values, and that Item.ShapeString writes its 25-byte grid as five
 * groups.
 */
using Xunit;

namespace JsdLoader.Tests
{
    public class RecordTests
    {
        [Fact]
        public void SignedFieldsReadBytesAsTwosComplement()
        {
            Assert.Equal(0, JsdStruct.ConverByteToInt(0));
            Assert.Equal(127, JsdStruct.ConverByteToInt(127));
            // Bytes from 128 up lose 256, so 128 gives -128 and 200 gives -56.
            Assert.Equal(-128, JsdStruct.ConverByteToInt(128));
            Assert.Equal(-56, JsdStruct.ConverByteToInt(200));
            Assert.Equal(-1, JsdStruct.ConverByteToInt(255));

            Item item = new Item(0, 3, 253, new byte[25], 0, 0, 0);
            Assert.Equal(3, item.XPosRelToBase);
            Assert.Equal(-3, item.YPosRelToBase);

            JsdStruct s = new JsdStruct(0, 0, 0, 1, 0, 0, 0, 255, 1, 200, 127, 0);
            Assert.Equal(-1, s.DestructionPartner);
            Assert.Equal(1, s.PartnerDelta);
            Assert.Equal(-56, s.ZTileOffsetX);
            Assert.Equal(127, s.ZTileOffsetY);
        }

        [Fact]
        public void ShapeStringListsTheGridColumnByColumn()
        {
            byte[] shape = new byte[25];
            for (int i = 0; i < 25; i++)
                shape[i] = (byte)i;
            string s = new Item(0, 0, 0, shape, 0, 0, 0).ShapeString;
            // Each group takes every fifth byte from one start, so byte 5 follows byte 0, and
            // every number and group ends with its separator.
            Assert.StartsWith("0 5 10 15 20 |1 6 11 16 21 |", s);
            Assert.EndsWith("4 9 14 19 24 |", s);
        }
    }
}
