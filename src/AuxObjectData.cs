/*
 * Holds one record of per-object values as plain fields, all set by the constructor. Six of them
 * can later be read and overwritten through properties, while the two byte arrays are only kept
 * and have no accessor.
 */
using System;
using System.IO.Compression;

namespace JsdLoader
{
    public class AuxObjectData
    {
        public AuxObjectData(byte ubWallOrientation, byte ubNumberOfTiles, ushort usTileLocIndex, byte[] ubUnused1, byte ubCurrentFrame, byte ubNumberOfFrames, byte fFlags, byte[] ubUnused)
        {
            this.ubWallOrientation = ubWallOrientation;
            this.ubNumberOfTiles = ubNumberOfTiles;
            this.usTileLocIndex = usTileLocIndex;
            this.ubUnused1 = ubUnused1;
            this.ubCurrentFrame = ubCurrentFrame;
            this.ubNumberOfFrames = ubNumberOfFrames;
            this.fFlags = fFlags;
            this.ubUnused = ubUnused;
        }

        /// <summary>
        /// The setters write straight to the fields with no range checks, so any byte or ushort
        /// value is accepted.
        /// </summary>
        public byte WallOrientation { get { return ubWallOrientation; } set { ubWallOrientation = value; } }
        public byte NumberOfTiles { get { return ubNumberOfTiles; } set { ubNumberOfTiles = value; } }
        public ushort TileLocIndex { get { return usTileLocIndex; } set { usTileLocIndex = value; } }
        public byte CurrentFrame { get { return ubCurrentFrame; } set { ubCurrentFrame = value; } }
        public byte NumberOfFrames { get { return ubNumberOfFrames; } set { ubNumberOfFrames = value; } }
        public byte Flags { get { return fFlags; } set { fFlags = value; } }

        private byte ubWallOrientation;

        private byte ubNumberOfTiles;

        private ushort usTileLocIndex;

        private byte ubCurrentFrame;

        private byte ubNumberOfFrames;

        private byte fFlags;

        /// <summary>
        /// These three- and six-byte initial arrays are always replaced by the arrays passed to the
        /// only constructor, whose lengths are not checked.
        /// </summary>
        private byte[] ubUnused1 = new byte[3];

        private byte[] ubUnused = new byte[6];
    }
}
