/*
 * SOAP stand-in: file transfer (chunks up and down, a file's size) and client logs, done through
 * the REST stand-in's transfer service. Dictation uploads and server logs are not held.
 */
using System;
using nasservices.transfer;

public class TransferService : ITransfer
{
    public int UploadFileChunk(string xferGuid, int offset, byte[] data)
    {
        string session = Rest.CallerSession();
        return session == null ? 0 : int.Parse(Rest.Post("/NMS/Platform/TransferSvc/v1/Files/" + xferGuid + "?offset=" + offset, Rest.SessionHeader(session), Convert.ToBase64String(data)));
    }

    public byte[] DownloadFileChunk(string xferGuid, int offset, int bytesRequested)
    {
        string session = Rest.CallerSession();
        return session == null ? null : Convert.FromBase64String(Rest.GetString("/NMS/Platform/TransferSvc/v1/Files/" + xferGuid + "?offset=" + offset + "&bytesRequested=" + bytesRequested, Rest.SessionHeader(session)));
    }

    public long GetFileSize(string xferGuid)
    {
        string session = Rest.CallerSession();
        return session == null ? 0 : long.Parse(Rest.Send("GET", "/NMS/Platform/TransferSvc/v1/Files/" + xferGuid + "/Size", Rest.SessionHeader(session), null));
    }

    public bool PostClientLog(string productGuid, string xferGuid, string deviceName, string filename, int compression)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return false;
        Rest.Post("/NMS/Platform/DiagnosticSvc/v1/ClientLogs", Rest.SessionHeader(session),
            new { deviceName, filename, isCompressed = compression != 0, productGuid, xferGuid });
        return true;
    }

    public bool PostClientLogForUser(string productGuid, string xferGuid, string userGuid, DateTime dtDatePosted, string deviceName, string filename, int compression) { throw Rest.NotHeld(); }
    public string CompletePreNotifyDictationUpload(string xferGuid) { throw Rest.NotHeld(); }
    public void CompleteFileTransfer(string xferGuid) { throw Rest.NotHeld(); }
    public bool PostServerLog(string productGuid, string xferGuid, string deviceName, string filename, DateTime timeBegin, DateTime timeEnd, int type, int taskid) { throw Rest.NotHeld(); }
}
