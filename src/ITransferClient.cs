/*
 * Contract that the REST and SOAP transfer clients share: chunked upload and download of a file
 * under a transfer GUID, its stored size, and registering an uploaded file as a client log.
 */
using System;

namespace nasservices
{
    public interface ITransferClient
    {
        int UploadFileChunk(string xferGuid, int offset, byte[] data, int compression = 0);
        byte[] DownloadFileChunk(string xferGuid, int offset, int bytesRequested);
        long GetFileSize(string xferGuid);
        bool PostClientLog(string productGuid, string xferGuid, string deviceName, string filename, int compression);
    }
}
