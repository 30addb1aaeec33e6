/*
 * Compresses and decompresses whole byte arrays in memory with SharpZipLib's Deflater and
 * Inflater. Compress uses the highest level, and Uncompress reads back what Compress produced.
 */
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip.Compression;
using System.IO;

namespace C5.Framework.Client.Updater
{
    /// <summary>
    /// 压缩方案，SharpZipLib Standard方案
    /// </summary>
    public class SharpZipLibAdapter
    {
        public byte[] Compress(byte[] input)
        {
            Deflater deflator = new Deflater();
            deflator.SetLevel(Deflater.BEST_COMPRESSION);
            deflator.SetInput(input);
            // Finish marks the input as complete, so Deflate keeps producing output until
            // IsFinished.
            deflator.Finish();

            // input.Length is only the starting capacity; the stream grows as needed.
            using (MemoryStream memoryStream = new MemoryStream(input.Length))
            {
                byte[] buffer = new byte[1024];
                while (!deflator.IsFinished)
                {
                    int count = deflator.Deflate(buffer);
                    memoryStream.Write(buffer, 0, count);
                }
                return memoryStream.ToArray();
            }
        }

        public byte[] Uncompress(byte[] input)
        {
            Inflater inflater = new Inflater();
            inflater.SetInput(input);

            using (MemoryStream memoryStream = new MemoryStream(input.Length))
            {
                byte[] buffer = new byte[1024];
                while (!inflater.IsFinished)
                {
                    int count = inflater.Inflate(buffer);
                    // Zero output while more input or a preset dictionary is needed means the data
                    // is truncated or needs a dictionary; without this check the loop would never
                    // end.
                    if (count == 0 && (inflater.IsNeedingInput || inflater.IsNeedingDictionary))
                    {
                        throw new SharpZipBaseException("Unexpected EOF");
                    }
                    memoryStream.Write(buffer, 0, count);
                }
                return memoryStream.ToArray();
            }
        }
    }
}
