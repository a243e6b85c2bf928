/*
 * Groups one header's values with the file name passed in, plus two lists of structures and
 * auxiliary object data. The lists start empty and are filled or replaced from outside through
 * their setters. The stored counts and the lengths of these lists are independent values that
 * nothing here keeps in step.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;

namespace JsdLoader
{
    public class JsdHeader
    {
        public JsdHeader(char[] szId, ushort usNumberOfStructuresOrImages, ushort usNumberOfStructuresStored, ushort usStructureDataSize, byte fFlags, byte[] bUnused, ushort usNumberOfImageTileLocsStored, string fileName)
        {
            this.szId = szId;
            this.usNumberOfStructuresOrImages = usNumberOfStructuresOrImages;
            this.usNumberOfStructuresStored = usNumberOfStructuresStored;
            this.usStructureDataSize = usStructureDataSize;
            this.fFlags = fFlags;
            this.bUnused = bUnused;
            this.usNumberOfImageTileLocsStored = usNumberOfImageTileLocsStored;
            this.fileName = fileName;
        }

        /// <summary>
        /// Builds a new string from the id array on each read, one char per element, so any null
        /// chars in the array stay in the result.
        /// </summary>
        public string Id { get { return new string(szId); } }
        /// <summary>
        /// Returns usNumberOfStructuresOrImages, a count separate from NumberOfStructuresStored.
        /// </summary>
        public ushort NumberOfStructures { get { return usNumberOfStructuresOrImages; } }
        public ushort NumberOfStructuresStored { get { return usNumberOfStructuresStored; } }
        public ushort StructureDataSize { get { return usStructureDataSize; } }
        public byte Flags { get { return fFlags; } }
        public ushort NumberOfImageTileLocsStored { get { return usNumberOfImageTileLocsStored; } }
        public string FileName { get { return fileName; } }

        private char[] szId = new char[4];

        private ushort usNumberOfStructuresOrImages;

        private ushort usNumberOfStructuresStored;

        private ushort usStructureDataSize;

        private byte fFlags;

        private byte[] bUnused = new byte[3];

        private ushort usNumberOfImageTileLocsStored;

        private string fileName;

        private List<JsdStruct> structs = new List<JsdStruct>();
        private List<AuxObjectData> auxData = new List<AuxObjectData>();

        /// <summary>
        /// The setter swaps in a whole list, so references taken earlier to the old list no longer
        /// reflect this header's contents.
        /// </summary>
        public List<JsdStruct> Structs { get { return structs; } set { structs = value; } }
        public List<AuxObjectData> AuxData { get { return auxData; } set { auxData = value; } }
    }
}
