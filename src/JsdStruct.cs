/*
 * Describes one structure with byte-sized attributes, a 32-bit flags value and a list of Items.
 * Four of its bytes, and the X and Y offsets of each Item, are read back as signed numbers through
 * the shared ConverByteToInt helper.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;

namespace JsdLoader
{
    public class JsdStruct
    {
        /// <summary>
        /// Public and mutable, this list starts empty and is filled from outside, with no link to
        /// NumberOfTiles.
        /// </summary>
        public List<Item> Items = new List<Item>();

        public JsdStruct(byte ubArmour, byte ubHitPoints, byte ubDensity, byte ubNumberOfTiles, uint fFlags, ushort usStructureNumber, byte ubWallOrientation, byte bDestructionPartner, byte bPartnerDelta, byte bZTileOffsetX, byte bZTileOffsetY, byte bUnused)
        {
            this.ubArmour = ubArmour;
            this.ubHitPoints = ubHitPoints;
            this.ubDensity = ubDensity;
            this.ubNumberOfTiles = ubNumberOfTiles;
            this.fFlags = fFlags;
            this.usStructureNumber = usStructureNumber;
            this.ubWallOrientation = ubWallOrientation;
            this.bDestructionPartner = bDestructionPartner;
            this.bPartnerDelta = bPartnerDelta;
            this.bZTileOffsetX = bZTileOffsetX;
            this.bZTileOffsetY = bZTileOffsetY;
            this.bUnused = bUnused;
        }

        public byte Armour { get { return ubArmour; } }
        public byte HitPoints { get { return ubHitPoints; } }
        public byte Density { get { return ubDensity; } }
        public byte NumberOfTiles { get { return ubNumberOfTiles; } }
        public uint Flags { get { return fFlags; } }
        public ushort StructureNumber { get { return usStructureNumber; } }
        public byte WallOrientation { get { return ubWallOrientation; } }
        public int DestructionPartner { get { return ConverByteToInt(bDestructionPartner); } }
        public int PartnerDelta { get { return ConverByteToInt(bPartnerDelta); } }
        public int ZTileOffsetX { get { return ConverByteToInt(bZTileOffsetX); } }
        public int ZTileOffsetY { get { return ConverByteToInt(bZTileOffsetY); } }

        /// <summary>
        /// Reads a byte as an 8-bit two's-complement value: 0 to 127 pass through unchanged, and
        /// 128 to 255 map to -128 to -1 by subtracting 256. For example, 200 gives -(256 - 200) =
        /// -56 and 255 gives -1. It is static so Item can use it for its offsets too.
        /// </summary>
        public static int ConverByteToInt(byte b)
        {
            if (b < 128)
                return b;
            else
                return -(256 - b);
        }

        private byte ubArmour;
        private byte ubHitPoints;
        private byte ubDensity;
        private byte ubNumberOfTiles;
        private uint fFlags;
        private ushort usStructureNumber;
        private byte ubWallOrientation;
        private byte bDestructionPartner;
        private byte bPartnerDelta;
        private byte bZTileOffsetX;
        private byte bZTileOffsetY;
        private byte bUnused;
    }
}
