/*
 * Holds one item of a structure: a position relative to a base, a 25-byte shape grid, flags and a
 * hit-location byte. JsdStruct.ConverByteToInt turns the stored X and Y offset bytes into signed
 * values.
 */
using System;
using System.IO.Compression;

namespace JsdLoader
{
    public class Item
    {
        public Item()
        {
            shape = new byte[25];
        }

        public Item(short sPosRelToBase, byte bXPosRelToBase, byte bYPosRelToBase, byte[] shape, byte fFlags, byte ubVehicleHitLocation, byte bUnused)
        {
            this.sPosRelToBase = sPosRelToBase;
            this.bXPosRelToBase = bXPosRelToBase;
            this.bYPosRelToBase = bYPosRelToBase;
            this.shape = shape;
            this.fFlags = fFlags;
            this.ubVehicleHitLocation = ubVehicleHitLocation;
            this.bUnused = bUnused;
        }

        public short PosRelToBase { get { return sPosRelToBase; } }
        /// <summary>
        /// Reads the byte as signed, so a stored 254 gives -2.
        /// </summary>
        public int XPosRelToBase { get { return JsdStruct.ConverByteToInt(bXPosRelToBase); } }
        public int YPosRelToBase { get { return JsdStruct.ConverByteToInt(bYPosRelToBase); } }
        /// <summary>
        /// Returns the stored array itself, so changes made through it show up in this item.
        /// </summary>
        public byte[] GetShape() { return shape; }
        public string ShapeString
        {
            get
            {
                string s = "";
                // The inner loop steps the index by 5, so each group ending in | lists shape[x],
                // shape[x+5] up to shape[x+20]. For x = 0 that is elements 0, 5, 10, 15 and 20. A
                // shape shorter than 25 bytes throws here.
                for (int x = 0; x < 5; ++x)
                {
                    for (int y = 0; y < 5; ++y)
                        s += String.Format("{0} ", shape[x + y * 5]);
                    s += "|";
                }
                return s;
            }
        }
        public byte Flags { get { return fFlags; } }
        public byte VehicleHitLocation { get { return ubVehicleHitLocation; } }

        private short sPosRelToBase;

        private byte bXPosRelToBase;

        private byte bYPosRelToBase;

        private byte[] shape = new byte[25];

        private byte fFlags;

        private byte ubVehicleHitLocation;

        private byte bUnused;
    }
}
