using System;
using System.IO;


namespace AutonomicComputingLibrary.P2P
{
    /// <summary>
    /// This class helps to optimize file IO with parallel IO.
    /// It allows a file to be split into smaller files to be sent to different nodes.
    /// 
    /// Once all the file splittings have arrived, they can be merged back into one-piece.
    /// </summary>
    public class FileIOOPtimization
    {   //Merge file
        /// <summary>
        /// Returns "success" or "failed"; the output file is overwritten.
        /// </summary>
        public string Merge(string outputName, string inputPath, string file)
        {
            string Status = "success";
            try
            {
                // Must equal the split count in SplitFile or pieces are skipped or missing.
                int split = 10;//10 nodes 10% each
                FileInfo fi = new FileInfo(file);
                using (FileStream Output_FS = new FileStream(outputName, FileMode.Create, FileAccess.Write))
                {
                    for (int i = 0; i < split; i++)
                    {
                        int read = 0;
                        byte[] FBuffer = new byte[1024];
                        // Piece names must match SplitFile: the file name, then the index 0 to 9, then
                        // ".sg", so pieces join in index order.
                        using (FileStream File_In = new FileStream(Path.Combine(inputPath, fi.Name + i + ".sg"), FileMode.OpenOrCreate, FileAccess.Read))
                        {
                            while ((read = File_In.Read(FBuffer, 0, 1024)) > 0)
                            {
                                Output_FS.Write(FBuffer, 0, read);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception becomes "failed"; callers only see the status string, not the
                // cause.
                Status = "failed";
            }
            return Status;
        }

        /// <summary>
        /// Split a file into several splits for transferring 
        /// </summary>
        /// <param name="file">input file to split</param>
        /// <param name="outputPath">location to store the splits</param>
        /// <returns></returns>
        private string SplitFile(string file, string outputPath)
        {
            string Status = "success";
            try
            {
                FileInfo fi = new FileInfo(file);
                int chunkItems = 0;
                long size = new long();
                int split = 10;//10 nodes 10% each
                using (FileStream fs = File.OpenRead(file))
                {
                    size = fs.Length;
                }
                // Chunk size rounds up so ten chunks always cover the file; e.g. a 1005-byte file
                // gives 101-byte chunks, nine full and a last one of 96 bytes.
                chunkItems = (int)Math.Ceiling((double)size / (double)split);//item counts

                using (FileStream File_In = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read))
                {
                    for (int i = 0; i < split; i++)
                    {
                        using (FileStream File_Out = new FileStream(Path.Combine(outputPath, fi.Name + i + ".sg"), FileMode.Create, FileAccess.Write))
                        {
                            int read = 0;
                            byte[] FBuffer = new byte[chunkItems];
                            // A single Read call per chunk; a chunk file is still created, empty, once the
                            // input is used up, so Merge always finds ten pieces.
                            if ((read = File_In.Read(FBuffer, 0, chunkItems)) > 0)
                            {
                                File_Out.Write(FBuffer, 0, read);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                Status = "failed";
            }
            return Status;
        }
    }
}
