/*
 * Compresses a file into a sibling .gz file and deletes the source on success. Decompresses by
 * dropping the last extension to name the output. Compress reads the whole file into memory and
 * reports any failure as false; Decompress streams through CopyTo in 2048-byte chunks and lets
 * exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace QuickSizeBO.Tools
{
    public static class GZipHelper
    {
        public static bool Compress(string filePath)
        {
            bool resultat = false;
            // A missing file returns false before any output file is created.
            if (!File.Exists(filePath)) return resultat;

            FileStream sourceFile = File.OpenRead(filePath);
            FileStream destinationFile = null;


            // The buffer is sized to the whole file, so memory use grows with file size.
            Byte[] intBuffer = new Byte[sourceFile.Length];

            try
            {
                destinationFile = File.Create(filePath + ".gz");
                sourceFile.Read(intBuffer, 0, intBuffer.Length);
                // Disposing the GZipStream writes the gzip trailer and also closes
                // destinationFile.
                using (GZipStream zipStream = new GZipStream(destinationFile, CompressionMode.Compress))
                {
                    zipStream.Write(intBuffer, 0, intBuffer.Length);
                }
                resultat = true;
            }
            catch
            {
                // Any exception lands here, so the source file is kept.
                resultat = false;
            }
            finally
            {
                if (sourceFile != null)
                {
                    sourceFile.Close();
                    // The source is deleted only after it is closed and only when compression
                    // succeeded, so a failed run leaves the original in place.
                    if (resultat) File.Delete(filePath);
                }
                if (destinationFile != null) destinationFile.Close();
            }

            return resultat;
        }

        public static bool Decompress(string filePath)
        {
            bool resultat = false;
            if (!File.Exists(filePath)) return resultat;

            FileInfo fileToDecompress = new FileInfo(filePath);

            using (FileStream originalFileStream = fileToDecompress.OpenRead())
            {
                string currentFileName = fileToDecompress.FullName;
                // For dir/data.json.gz the Extension is .gz, so the output is dir/data.json, and
                // File.Create overwrites any file already there; the .gz input is kept.
                string newFileName = currentFileName.Remove(currentFileName.Length - fileToDecompress.Extension.Length);

                using (FileStream decompressedFileStream = File.Create(newFileName))
                {
                    using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                    {
                        CopyTo(decompressionStream, decompressedFileStream);
                        // This is reached only after the full copy; any read or write error
                        // propagates instead of returning false.
                        resultat = true;
                    }
                }
            }

            return resultat;
        }
        

        /// <summary>
        /// Copies until Read returns 0 at end of stream and returns the total bytes written; both
        /// streams are left open.
        /// </summary>
        public static long CopyTo(Stream source, Stream destination)
        {
            byte[] buffer = new byte[2048]; // fairly arbitrary size
            int bytesRead;
            long totalBytes = 0;
            while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                destination.Write(buffer, 0, bytesRead);
                totalBytes += bytesRead;
            }
            return totalBytes;
        }
    }
}
