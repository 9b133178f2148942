/*
 * Moves files over WCF with streamed message contracts. GetFile streams a file out of the
 * configured download folder, and PutFile writes an uploaded stream into the upload folder and
 * then cuts it into ten .sg pieces in the download folder. Both pass the client-supplied name
 * through GetPathInFolder, which rejects paths that resolve outside the folder. Merge concatenates
 * numbered pieces into one file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using ALBELOR.Comm;
using ALBELOR.DB;

namespace ALBELOR.P2P
{
    /// <summary>
    /// Request for GetFile; the name is resolved relative to the download folder.
    /// </summary>
    [MessageContract]
    public class DownloadRequest
    {
        [MessageBodyMember]
        public string FileName;
    }

    /// <summary>
    /// Streamed message: the name and length travel as headers because the body carries only the
    /// stream. MustUnderstand makes a receiver that cannot process these headers reject the
    /// message.
    /// </summary>
    [MessageContract]
    public class RemoteFileInfo : IDisposable
    {
        [MessageHeader(MustUnderstand = true)]
        public string FileName;

        [MessageHeader(MustUnderstand = true)]
        public long Length;

        [MessageBodyMember(Order = 1)]
        public Stream FileByteStream;

        /// <summary>
        /// Closes and clears the stream, so a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            if (FileByteStream != null)
            {
                FileByteStream.Close();
                FileByteStream = null;
            }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class P2PService : IPeerToPeer
    {
        /// <summary>
        /// Field initializers run for each per-call instance, so these appSettings values are
        /// looked up on every operation.
        /// </summary>
        private string uploadFolder = ConfigurationManager.AppSettings["uploadFolder"];
        private string downloadFolder = ConfigurationManager.AppSettings["downloadFolder"];

        /// <summary>
        /// Opens the file for reading and hands the open stream to the result without closing it,
        /// because the transport still has to read it. Any failure, including a name that resolves
        /// outside the folder, becomes a FaultException that carries only the message text.
        /// </summary>
        public RemoteFileInfo GetFile(DownloadRequest request)
        {
            RemoteFileInfo result = new RemoteFileInfo();
            try
            {
                string filePath = GetPathInFolder(downloadFolder, request.FileName);

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                if (!fileInfo.Exists)
                    throw new System.IO.FileNotFoundException("File not found", request.FileName);

                System.IO.FileStream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);


                result.FileName = request.FileName;
                result.Length = fileInfo.Length;
                result.FileByteStream = stream;
            }
            catch (Exception e)
            {
                throw new FaultException(e.Message);
            }
                                
            return result;
        }

        /// <summary>
        /// FileMode.Create overwrites a file of the same name, and FileShare.None blocks other
        /// access while it is written. After the copy, the saved file is split into the download
        /// folder.
        /// </summary>
        public void PutFile(RemoteFileInfo request)
        {


            FileStream targetStream = null;
            Stream sourceStream = request.FileByteStream;

            string uploadFilePath = GetPathInFolder(uploadFolder, request.FileName);

            using (targetStream = new FileStream(uploadFilePath, FileMode.Create,
                                      FileAccess.Write, FileShare.None))
            {
                // Read from the input stream in 64K chunks
                // and save to output stream
                const int bufferSize = 65000;
                byte[] buffer = new byte[bufferSize];
                int bytesRead = 0;
                // Copies until Read returns 0, the end of the incoming stream.
                while ((bytesRead = sourceStream.Read(buffer, 0, bufferSize))
                       > 0)
                {
                    targetStream.Write(buffer, 0, bytesRead);
                }
                targetStream.Close();
                sourceStream.Close();
            }

            this.SplitFile(uploadFilePath, downloadFolder);
        }


        private static string GetPathInFolder(string folder, string fileName)
        {
            string baseFull = Path.GetFullPath(folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;

            string fullPath = Path.GetFullPath(Path.Combine(baseFull, fileName));
            if (!fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("File name must refer to a file inside " + folder);

            return fullPath;
        }

        public List<DownloadRequest> RequestFileInfos()
        {
            List<DownloadRequest> lst = new List<DownloadRequest>();


            // Directory.GetFiles returns paths that include the folder, so each FileName carries
            // that prefix rather than a bare name.
            foreach (string file in Directory.GetFiles(uploadFolder))
            {
                lst.Add(new DownloadRequest()
                {
                    FileName = file,
                });

            }

            return lst;
        }




        /// <summary>
        /// Appends pieces 0.sg through 9.sg from inputPath, in that order, into outputName, which
        /// is created or overwritten.
        /// </summary>
        public void Merge(string outputName, string inputPath)
        {
            int totalSplited = 10;

            using (FileStream outputStream = new FileStream(outputName, FileMode.Create, FileAccess.Write))
            {
                for (int i = 0; i < totalSplited; i++)
                {
                    int bytesRead = 0;
                    byte[] buffer = new byte[1024];

                    using (FileStream input = new FileStream(Path.Combine(inputPath, i + ".sg"), FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        while ((bytesRead = input.Read(buffer, 0, 1024)) > 0)
                        {
                            outputStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Cuts the file into ten pieces of ceil(size/10) bytes, each named file name + index +
        /// ".sg", e.g. "a.txt3.sg". For 25 bytes each piece holds at most 3: pieces 0–7 take 24
        /// bytes, piece 8 takes 1, and piece 9 is created empty. An empty file gives ten empty
        /// pieces.
        /// </summary>
        private void SplitFile(string file, string outputPath)
        {
            int eachFileSize = 0;
            long fileSize = 0;
            int totalSpliter = 10;

            FileInfo f = new FileInfo(file);


            using (FileStream streamI = File.OpenRead(file))
            {
                fileSize = streamI.Length;
            }

            eachFileSize = (int)Math.Ceiling((double)fileSize / totalSpliter);

            using (FileStream input = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read))
            {
                for (int i = 0; i < totalSpliter; i++)
                {
                    using (FileStream output = new FileStream(Path.Combine(outputPath, f.Name + i + ".sg"), FileMode.Create, FileAccess.Write))
                    {
                        int bytesRead = 0;
                        byte[] buffer = new byte[eachFileSize];

                        // One Read per piece; the output file already exists even when this Read
                        // returns 0.
                        if ((bytesRead = input.Read(buffer, 0, eachFileSize)) > 0)
                        {
                            output.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }


        }
    }
}
