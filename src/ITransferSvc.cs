/*
 * COM contract of TransferWrapper for the host: file chunks up and down, a file's stored size and
 * the upload of a log file.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("6F2C1B7A-93D4-4E58-A0B6-1C7E5D3F9A24")]
    public interface ITransferSvc
    {
        int DefaultBlockSize { get; }
        int BlockSize { get; set; }
        int UploadFileChunk(string xferGuid, int offset, byte[] data, int compression = 0);
        byte[] DownloadFileChunk(string xferGuid, int offset, int bytesRequested);
        long GetFileSize(string xferGuid);
        bool UploadLogFile(string sSourceFilePath, string sDestinationFileName, ulong startOffset = 0, ulong endOffset = 0, bool bDeleteFileAfterUpload = false);
    }
}
