/*
 * Chooses a SOAP or REST transfer client from the transport type given at construction and
 * forwards chunk uploads, downloads and size queries to it. UploadLogFile builds on this. It
 * validates a local file and an optional byte range, gzip-compresses that range into a temporary
 * file with Compress, uploads the compressed file in 10 MB chunks under a newly generated transfer
 * GUID, and then registers the GUID with PostClientLog. Clients are created lazily and cached per
 * transport, so repeated calls share one client and the AuthenticationWrapper passed in. The
 * temporary file is deleted whether or not the upload succeeds, and any failure surfaces as a
 * single thrown Exception carrying the error text.
 */
using System;
using System.IO;
using System.IO.Compression;
using nasservices.dragonlog;
using nasservices.nmssvcmgr;

namespace nasservices
{
    /// <summary>
    /// Implements ITransferSvc by forwarding to whichever ITransferClient GetTransferClient
    /// returns, and adds a whole-file log upload on top of those calls.
    /// </summary>
    public class TransferWrapper : ITransferSvc 
    {
        // for whole file transfers
        public const int FIVE_TWELVE_BYTE_BLOCK_SIZE = 512;
        public const int FOUR_KB_BLOCK_SIZE = 4096;
        public const int THIRTY_TWO_KB_BLOCK_SIZE = 32768;
        public const int SIXTY_FOUR_KB_BLOCK_SIZE = 65536;
        public const int ONE_TWENTY_EIGHT_KB_BLOCK_SIZE = 131072;
        public const int TWO_FIFTY_SIX_KB_BLOCK_SIZE = 262144;
        public const int FIVE_TWELVE_KB_BLOCK_SIZE = 524288;
        public const int ONE_MB_BLOCK_SIZE = 1048576;
        /// <summary>
        /// Ten times ONE_MB_BLOCK_SIZE (10 × 1048576); UploadLogFile uses it as the size of each
        /// uploaded chunk of the compressed file.
        /// </summary>
        public const int TEN_MB_BLOCK_SIZE = 10485760;
        //
        private const int m_nDefaultBlockSize = THIRTY_TWO_KB_BLOCK_SIZE;
        /// <summary>
        /// Set once at construction, this alone decides which client GetTransferClient builds; an
        /// unknown or none value makes every forwarding method throw.
        /// </summary>
        private SvcCommunicationType m_eSvcCommType;
        /// <summary>
        /// Each client is created on first use and then reused, so all calls over one transport go
        /// through a single instance.
        /// </summary>
        private SoapTransferClient m_SoapClient;
        private RestTransferClient m_RestClient;
        private AuthenticationWrapper m_AuthParent;
        /// <summary>
        /// Starts equal to the default but is held separately, so setting BlockSize leaves
        /// DefaultBlockSize unchanged.
        /// </summary>
        private int m_nCurrentBlockSize = THIRTY_TWO_KB_BLOCK_SIZE;
		/**
		 * Construction
		 * @param authParent auth wrapper of the client
		 * @param eSvcCommType type of transport to use in this service comm wrapper
		 */
        public TransferWrapper(AuthenticationWrapper authParent, SvcCommunicationType eSvcCommType)
        {
            // Null is accepted here; GetTransferClient checks for it on every call and throws
            // before any client is built.
            m_AuthParent = authParent;
            m_eSvcCommType = eSvcCommType;
        }
        // Get the method used to communicate with the server
        #region Client Interface
        public ITransferClient GetTransferClient()
        {
            if(m_AuthParent == null)
            {
                throw (new NullReferenceException("GetTransferClient().  m_AuthParent is null."));
            }
            ITransferClient result = null;

            // Each supported transport gets one lazily created client cached in its own field; any
            // other value leaves the result null, which every caller in this class turns into a
            // NullReferenceException.
            switch (m_eSvcCommType)
            {
                case SvcCommunicationType.eSvcCommSOAP:
                    if (m_SoapClient == null)
                    {
                        m_SoapClient = new SoapTransferClient(m_AuthParent);
                    }
                    result = m_SoapClient;
                    break;

                case SvcCommunicationType.eSvcCommREST:
                    if (m_RestClient == null)
                    {
                        m_RestClient = new RestTransferClient(m_AuthParent);
                    }
                    result = m_RestClient;
                    break;

                case SvcCommunicationType.eSvcCommUnknown:
                case SvcCommunicationType.eSvcCommNone:
                default:
                    break;
            }
            return (result);
        }
		//
		// return the default block size from the transfer wrapper (for whole file transfers)
		//
		public int DefaultBlockSize
		{
			// Always 32768 (THIRTY_TWO_KB_BLOCK_SIZE), whatever BlockSize has been set to.
			get { return m_nDefaultBlockSize; }
		}
		public int BlockSize
		{
			get { return m_nCurrentBlockSize; }
			set { m_nCurrentBlockSize = value; }
		}

        public int UploadFileChunk(String xferGuid, int offset, byte[] data, int compression = 0)
        { 
            // The client is resolved on each call rather than stored locally, so all forwarding
            // methods pick the transport and the cached client in the same way.
            ITransferClient client = GetTransferClient();

            if (client == null)
            {
                throw (new NullReferenceException("TransferWrapper::UploadFileChunk().  transferClient is null."));
            }
            // Argument checks and the returned count come from the chosen client; for REST, a
            // request that does not succeed returns 0 rather than throwing.
            return (client.UploadFileChunk(xferGuid, offset, data, compression));
        }

        public byte[] DownloadFileChunk(string xferGuid, int offset, int bytesRequested)
        {
            ITransferClient client = GetTransferClient();

            if (client == null)
            {
                throw (new NullReferenceException("TransferWrapper::DownloadFileChunk().  transferClient is null."));
            }
            return (client.DownloadFileChunk(xferGuid, offset, bytesRequested));
        }

        public long GetFileSize(String xferGuid)
        {
            ITransferClient client = GetTransferClient();

            if (client == null)
            {
                throw (new NullReferenceException("TransferWrapper::GetFileSize().  transferClient is null."));
            }
            return (client.GetFileSize(xferGuid));
        }
        #endregion Client interface
        #region internalMethods
        //*************************************************************************
        //  Method: UploadLogFile()
        //
        /// <summary>
        /// Upload a log file in chunks.
        /// </summary>
        /// <param name="sSourceFilePath"> (in) The name of the client's local file that needs to be uploaded</param>
        /// <param name="sDestinationFileName"> (in) The name of the log file sent to the server</param>
        /// <param name="startOffset"> (in)  Start offset of data in clients log file to compress and send (default: use all data)</param>
        /// <param name="endOffset"> (in)  End offset of data in clients log file to compress and send (default: use all data)</param>
        /// <param name="bDeleteFileAfterUpload"> (in)  If true, delete source file after upload succeeds (read: don't delete if user
        ///                                              just wanted to send a portion of the data. Later, the file can be resent if desired).</param>
        /// <returns>bool.  'true' if successful.</returns>
        public bool UploadLogFile(string sSourceFilePath, string sDestinationFileName, 
                                     ulong startOffset = 0, ulong endOffset = 0, bool bDeleteFileAfterUpload = false)
        {
            // Resolving the client first means an unsupported transport fails before the file
            // system is touched.
            ITransferClient client = GetTransferClient();

            if (client == null)
            {
                throw (new NullReferenceException("TransferWrapper::UploadLogFile().  transferClient is null."));
            }
            if (String.IsNullOrEmpty(sSourceFilePath))
            {
                throw new Exception("sSourceFilePath is not valid");
            }
            if (String.IsNullOrEmpty(sDestinationFileName))
            {
                throw new Exception("DestinationFileName name is not valid");
            }
            FileInfo fileInfoSourceFile = new FileInfo(sSourceFilePath);
            if (!fileInfoSourceFile.Exists)
            {
                throw new Exception(String.Format("File {0} not found", fileInfoSourceFile.Name));
            }
            // An empty file is refused, which also ensures that Compress has at least one byte to
            // read for the default whole-file range.
            if (fileInfoSourceFile.Length <= 0)
            {
                throw new Exception(String.Format("File {0} is empty", fileInfoSourceFile.Name));
            }
            // Offsets of 0 and 0 mean the whole file and skip these checks, and an endOffset of 0
            // with a non-zero start means from the start to the end of the file. For a 1000-byte
            // file, start 200 and end 500 send bytes 200 to 499, start 200 and end 0 send bytes
            // 200 to 999, and start 1000 is refused.
            if ((startOffset != 0) || (endOffset != 0))
            {
                if ((endOffset > 0) && (endOffset < startOffset))
                {
                    throw new Exception(String.Format("endOffset ({0}) is less than startOffset ({1})", endOffset, startOffset));
                }
                // A start equal to the file length is refused too, since it would leave no bytes
                // to compress.
                if (startOffset >= (ulong)fileInfoSourceFile.Length)
                {
                    throw new Exception(String.Format("Invalid startOffset ({0}) for file length ({1})", startOffset, fileInfoSourceFile.Length));
                }
                if (endOffset > (ulong)fileInfoSourceFile.Length)
                {
                    throw new Exception(String.Format("Invalid endOffset ({0}) for file length ({1})", endOffset, fileInfoSourceFile.Length));
                }
            }
            // Checked before the temporary file is created, so an unreadable source leaves nothing
            // to clean up.
            if (!IsFileReadable(sSourceFilePath))
            {
                throw new Exception(String.Format("Source file '{0}' cannot be opened for read", fileInfoSourceFile.Name));
            }

            // Left empty until GetTempFileName succeeds; the finally block uses it to decide
            // whether there is a temporary file to delete.
            String sTempFile = "";
            // Holds the failure message; a non-empty value at the end becomes the text of the
            // single exception thrown.
            string resultString = "";

            try
            {
                // GetTempFileName creates an empty file, which Compress then truncates and fills
                // through File.Create.
                sTempFile = System.IO.Path.GetTempFileName();

                // The data is always gzip-compressed, so the same non-zero flag is sent with each
                // chunk and with the registration.
                int compression = 1;
                long dtBeforeCompress = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond ;

                // When Compress returns false, the exception below ends the upload before any
                // chunk is sent.
                bool bOk = Compress(fileInfoSourceFile.FullName, sTempFile, startOffset, endOffset);
                if (!bOk)
                {
                    throw new Exception(String.Format("Unable to create compressed file"));
                }
                long dtNowCompress = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond ;
                // Each call gets a new GUID that ties its chunks to its registration, so a second
                // call starts a new transfer rather than continuing an earlier one.
                Guid guidXfer = Guid.NewGuid();

                FileInfo fileInfoTempFile = new FileInfo(sTempFile);
                // One 10 MB buffer is reused for every full chunk; only the final, shorter read
                // shrinks it.
                byte[] buffer = new byte[TEN_MB_BLOCK_SIZE];
                ulong total = 0;

                using (FileStream reader = fileInfoTempFile.OpenRead())
                {
                    int cb = 0;
                    int bytesRead = reader.Read(buffer, 0, TEN_MB_BLOCK_SIZE);

                    while (bytesRead > 0)
                    {
                        // UploadFileChunk sends the whole array and takes no length, so the buffer
                        // is shrunk to exactly the bytes read.
                        if (bytesRead < TEN_MB_BLOCK_SIZE)
                        {
                            System.Array.Resize(ref buffer, bytesRead);
                        }

                        // cb is this chunk's byte offset within the compressed file; a
                        // 26214400-byte temp file is sent as 10485760 bytes at 0, 10485760 bytes
                        // at 10485760, and 5242880 bytes at 20971520.
                        int bytesWritten = client.UploadFileChunk(guidXfer.ToString(), cb, buffer, compression);

                        // Sums the counts the server reports rather than the bytes read, so a
                        // chunk that returned 0 adds nothing.
                        total += (ulong)bytesWritten;

                        if (bytesWritten != buffer.Length)
                        {
                            DragonLog.Log(String.Format("RestTransferClient.UploadLogFile() UploadFileChunk - Warning: bytesWritten '{0}' is less than buffer length '{1}'", bytesWritten, buffer.Length));
                        }
                        cb += bytesRead;
                        // A short read is treated as the last chunk and ends the loop; when the
                        // file length is an exact multiple of 10 MB, the next Read returns 0 and
                        // the while condition ends the loop instead.
                        if (bytesRead < TEN_MB_BLOCK_SIZE)
                        {
                            break;
                        }
                        bytesRead = reader.Read(buffer, 0, TEN_MB_BLOCK_SIZE);
                    }
                }
                // Zero only when every chunk reported no bytes stored; registration is then
                // skipped.
                if (total == 0)
                {
                    resultString = "UploadFileChunk failed";
                }
                else if (!client.PostClientLog(NmsSvcMgr.Instance.GetProductGuidString(), guidXfer.ToString(),
                                                            Environment.MachineName, sDestinationFileName, 
                                                            compression))
                {
                    // Reached when PostClientLog returns false; registration runs only after some
                    // chunk reported stored bytes, using the product GUID from NmsSvcMgr and the
                    // machine name as the device name.
                    resultString = "PostClientLog failed";
                }
                else if (bDeleteFileAfterUpload)
                {
                    // The source is deleted only after a successful registration, and a failed
                    // delete is logged without failing the upload.
                    try
                    {
                        File.Delete(sSourceFilePath);
                    }
                    catch (Exception ex)
                    {
                        DragonLog.Log(String.Format("RestTransferClient.UploadLogFile() - Warning: An error occurred when attempting to delete the source file '{1}'.  Error: '{0}'.",
                                                                ex.Message, sSourceFilePath));
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                // Exceptions from any step, including the compression failure thrown above, are
                // turned into their full ToString text and rethrown after the finally block rather
                // than propagating directly.
                if (resultString == "")
                {
                    resultString = ex.ToString();
                }
            }
            catch (System.Exception ex)
            {
                if (resultString == "")
                {
                    resultString = ex.ToString();
                }
            }
            finally
            {
                // Runs on success and failure alike, so no compressed copy is left behind; the
                // check skips deletion when GetTempFileName itself failed.
                if (!String.IsNullOrEmpty(sTempFile))
                {
                    // We no longer need the temporary file that we opened
                    File.Delete(sTempFile);
                }
            }
            // Any recorded failure becomes one generic Exception; otherwise the method returns
            // true, so a caller never sees false.
            if (resultString != "")
            {
                throw new Exception(resultString);
            }
            return (true);
        }
        /// <summary>
        /// Compress the source file's content to create the new [compressed] output file.
        /// </summary>
        /// <param name="sFileIn"> (in)  file to compress.  Source file must exist within NAS
        ///                              or the 'sFileOut' will be NULL. </param>
        /// <param name="sFileOut"> (out)  Name of new file that was created and compressed data stored in it. </param>
        /// <param name="startOffset"> (in)  Start offset of data in clients log file to compress and send (default: use all data)</param>
        /// <param name="endOffset"> (in)  End offset of data in clients log file to compress and send (default: use all data)</param>
        /// <returns>bool.  'true' if successful.</returns>
        protected static bool Compress(String sFileIn, string sFileOut, ulong startOffset = 0, ulong endOffset = 0)
        {
            // Becomes true only if at least one byte was read and compressed; each range check
            // below returns false before the output file is opened.
            bool result = false;

            // Opens the source with shared read and write access, as IsFileReadable does, so
            // another process can keep the file open for writing while it is compressed.
            using (System.IO.FileStream fileIn = System.IO.File.Open(sFileIn, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                // The range is checked again against the length of the stream as opened, so a file
                // that shrank after the caller's checks is rejected here.
                if ((startOffset != 0) || (endOffset != 0))
                {
                    if ((endOffset > 0) && (endOffset < startOffset))
                    {
                        DragonLog.Log(String.Format("Unable to compress file.  endOffset ({0}) is less than startOffset ({1})", endOffset, startOffset));
                        return (false);
                    }
                    if (startOffset >= (ulong)fileIn.Length)
                    {
                        DragonLog.Log(String.Format("Unable to compress file.  Invalid startOffset ({0}) for stream length ({1})", startOffset, fileIn.Length));
                        return (false);
                    }
                    if (endOffset > (ulong)fileIn.Length)
                    {
                        DragonLog.Log(String.Format("Unable to compress file.  Invalid endOffset ({0}) for stream length ({1})", endOffset, fileIn.Length));
                        return (false);
                    }
                }
                // An endOffset of 0 means read to the end; otherwise the count is end minus start.
                // For a 1000-byte file, start 200 with end 0 gives 800, and start 200 with end 500
                // gives 300.
                ulong numTotalBytesToRead = (ulong)((endOffset > 0) ? (long)(endOffset - startOffset) : fileIn.Length - (long)startOffset);
                if (numTotalBytesToRead > (ulong)fileIn.Length)
                {
                    DragonLog.Log(String.Format("Unable to compress file.  numTotalBytesToRead ({0}) exceeds stream length ({1})", numTotalBytesToRead, fileIn.Length));
                    return (false);
                }
                ulong numBytesLeftToRead = numTotalBytesToRead;
                ulong numTotalBytesRead = 0;

                // File.Create truncates the file that GetTempFileName made, and the compressed
                // bytes go straight into it.
                using (System.IO.FileStream  fileOut = File.Create(sFileOut))
                {
                    // The GZipStream sits inside the file's using block, so it is disposed first
                    // and writes its trailing gzip data before the file is closed.
                    using (GZipStream Compress = new GZipStream(fileOut, CompressionMode.Compress))
                    {
                        // A new stream already starts at 0, so the seek is needed only for a
                        // non-zero start.
                        if (startOffset > 0)
                        {
                            fileIn.Seek((long)startOffset, SeekOrigin.Begin);
                        }
                        byte[] buffer = new byte[THIRTY_TWO_KB_BLOCK_SIZE];
                        int nNumBytesRead = 0;
                        // Reads at most 32768 bytes at a time and never past the end of the range;
                        // for example, 300 bytes left gives a single read of 300.
                        int numBytesToRead = (numBytesLeftToRead < (ulong)buffer.Length) ? (int)numBytesLeftToRead : buffer.Length;

                        // The loop ends either at end of file or when numBytesLeftToRead reaches
                        // 0, because a read asking for 0 bytes returns 0.
                        while ((nNumBytesRead = fileIn.Read(buffer, 0, numBytesToRead)) != 0)
                        {
                            Compress.Write(buffer, 0, nNumBytesRead);
                            numTotalBytesRead += (ulong)nNumBytesRead;
                            numBytesLeftToRead -= (ulong)nNumBytesRead;
                            numBytesToRead = (numBytesLeftToRead < (ulong)buffer.Length) ? (int)numBytesLeftToRead : buffer.Length;
                        }
                        if (numTotalBytesRead > 0)
                        {
                            result = true;
                        }
                        // A shortfall, such as a file that shrank during compression, is only
                        // logged, and result can still be true.
                        if (numTotalBytesRead != numTotalBytesToRead)
                        {
                            DragonLog.Log(String.Format("Warning.  Unexpected number of bytes read when compressing data from file '{0}'.  Expected: {1}  Actual: {2})",
                                                                 sFileIn, numTotalBytesToRead, numTotalBytesRead));
                        }
                    }// End using(...)
                }// End using(...)
            }// End using(...)
            return (result);
        }// End Compress()
        /// <summary>
        /// Check if the file can be read.
        /// Note that because the transfer will make sure that the target file is not being written, we need to open
        /// the file using ReadWrite sharing options
        /// </summary>
        /// <param name="filename"> (in) File to check </param>
        /// <returns> bool </returns>
        protected static bool IsFileReadable(String filename)
        {
            // Assumed readable unless opening throws an IOException; other exception types are not
            // caught and reach the caller.
            bool result = true;
            FileStream fileStream = null;

            try
            {
                // Asks for read access while letting other handles read and write; a
                // missing file throws FileNotFoundException, which derives from IOException and so
                // also yields false.
                fileStream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                result = false;
            }
            finally
            {
                // The handle is closed straight away because the method only tests whether opening
                // works.
                if (fileStream != null)
                    fileStream.Close();
            }
            return (result);
        }// End IsFileReadable()
        /// <summary>
        /// Check if the file is locked for exclusive use by again by trying to open it for read
        /// using a sharing mode that denies sharing.
        /// </summary>
        /// <param name="filename"> (in) File to check </param>
        /// <returns> bool </returns>
        protected static bool IsFileLocked(string filename)
        {
            // The reverse of IsFileReadable's sense: the result stays false unless opening throws
            // an IOException.
            bool result = false;
            FileStream fileStream = null;

            try
            {
                // FileShare.None fails while any other handle on the file is open, even a
                // reader's, so this test is stricter than IsFileReadable.
                fileStream = File.Open(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                result = true;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }

            return (result);
        }// End IsFileLocked()
        #endregion internalMethods
    }// End Class TransferWrapper
}// End namespace
