// Stand-in for the outside compression library that GenerateFromApplication imports: it un-gzips one
// file into another through System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

namespace ZLibLib
{
    public class ZlibClass
    {
        public void DeCompress(string inputFile, string outputFile, bool append)
        {
            using (FileStream input = File.OpenRead(inputFile))
            using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress))
            using (FileStream output = new FileStream(outputFile, append ? FileMode.Append : FileMode.Create))
            {
                gzip.CopyTo(output);
            }
        }
    }
}
