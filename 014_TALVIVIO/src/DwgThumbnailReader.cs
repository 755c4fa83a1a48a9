using System;
using System.Drawing;
using System.IO;

namespace TALVIVIO
{
    /// <summary>
    /// Reads the preview picture stored in a DWG file: the address of the image block at byte 13,
    /// then after its 16-byte sentinel the size, the number of entries and for each one its code
    /// (2 bitmap, 6 PNG), start and size.
    /// </summary>
    public static class DwgThumbnailReader
    {
        /// <summary>The preview, or null when the file has none.</summary>
        public static Bitmap GetBitmap(string dwgFile)
        {
            try
            {
                using (BinaryReader br = new BinaryReader(File.OpenRead(dwgFile)))
                {
                    br.BaseStream.Seek(13, SeekOrigin.Begin);
                    br.BaseStream.Seek(br.ReadInt32() + 20, SeekOrigin.Begin);
                    int count = br.ReadByte();
                    for (int i = 0; i < count; i++)
                    {
                        int code = br.ReadByte();
                        int start = br.ReadInt32();
                        int size = br.ReadInt32();
                        if (code != 2 && code != 6)
                            continue;
                        br.BaseStream.Seek(start, SeekOrigin.Begin);
                        byte[] data = br.ReadBytes(size);
                        if (code == 6)
                            return new Bitmap(new MemoryStream(data));
                        // A bitmap without its file header: the header is put back in front.
                        int colors = BitConverter.ToInt16(data, 14) <= 8 ? 4 << BitConverter.ToInt16(data, 14) : 0;
                        MemoryStream ms = new MemoryStream();
                        BinaryWriter bw = new BinaryWriter(ms);
                        bw.Write((short)0x4D42);
                        bw.Write(14 + data.Length);
                        bw.Write(0);
                        bw.Write(14 + BitConverter.ToInt32(data, 0) + colors);
                        bw.Write(data);
                        ms.Position = 0;
                        return new Bitmap(ms);
                    }
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
