/*
 * Wraps a SOAP transfer service for uploading and downloading file chunks, querying file sizes and
 * posting client logs. The constructor builds an NmsSoapClients from the authentication wrapper it
 * receives. Each operation asks that object for a transfer client under a lock. If none is
 * returned, the operation logs and throws NullReferenceException; otherwise it forwards its
 * arguments to the service and returns the reply. The lock covers only obtaining the transfer
 * client, so service calls from different threads can run at the same time.
 */
using Microsoft.Win32;
using System;
using nasservices.dragonlog;
using nasservices.nmssoapclients;


namespace nasservices
{
  public class SoapTransferClient : ITransferClient
  {

    // sync object...
    private Object m_syncObj;

    // references
    private AuthenticationWrapper m_AuthParent;
    /// <summary>
    /// Set once in the constructor and afterwards only read, under m_syncObj.
    /// </summary>
    private nmssoapclients.NmsSoapClients m_soapClients;

    public SoapTransferClient(AuthenticationWrapper authParent)
    {
      m_AuthParent = authParent;
      // create a sync object...
      m_syncObj = new Object();

      lock (m_syncObj)
      {
        // use the authenticaionWrapper 
        m_soapClients = new NmsSoapClients(m_AuthParent);

      }

    }

    /// <summary>
    /// Helper function to establish the transfer client
    /// </summary>
    /// <returns></returns>
    private nasservices.transfer.TransferClient _getTransferClient()
    {
      // Stays null when m_soapClients is null, which each public method turns into a logged
      // NullReferenceException.
      nasservices.transfer.TransferClient retVal = null;

      lock (m_syncObj)
      {
        // A transfer client is requested on every public call rather than kept in a field.
        retVal = (m_soapClients != null ? m_soapClients.createTransferClient() : null);
      }

      return retVal;
    }


    public int UploadFileChunk(string xferGuid, int offset, byte[] data, int compression = 0)
    {

      nasservices.transfer.TransferClient transc = _getTransferClient();

      if (transc == null)
      {
        // and log that occured. 
        DragonLog.Log(String.Format("[Transfer] Error: SoapTransferClient:UploadFileChunk() - transferClient is NULL", new object[0]));
        // The failure is written to the log first, so the log records which operation had no
        // transfer client before the exception reaches the caller.
        throw new System.NullReferenceException("Unable to call UploadFileChunk.  transferClient is null");
      }

      // call the UploadFileChunk to send a chunk
      return transc.UploadFileChunk(xferGuid, offset, data);
    }


    /// <summary>
    /// The service's boolean reply is passed straight back; a false result is neither logged nor
    /// thrown.
    /// </summary>
    public bool PostClientLog(string productGuid, string xferGuid, string deviceName, string filename, int compression)
    {
      nasservices.transfer.TransferClient transc = _getTransferClient();

      if (transc == null)
      {
        // and log that occured. 
        DragonLog.Log(String.Format("[Transfer] Error: SoapTransferClient:PostClientLog() - transferClient is NULL", new object[0]));
        throw new System.NullReferenceException("Unable to call PostClientLog.  transferClient is null");
      }

      // call the PostClientLog to post the client log
      return transc.PostClientLog(productGuid, xferGuid, deviceName, filename, compression);
    }


    /// <summary>
    /// Returns the byte array the service sends back for this transfer, offset and requested count,
    /// without checking its length.
    /// </summary>
    public byte[] DownloadFileChunk(string xferGuid, int offset, int bytesRequested)
    {
      nasservices.transfer.TransferClient transc = _getTransferClient();

      if (transc == null)
      {
        // and log that occured. 
        DragonLog.Log(String.Format("[Transfer] Error: SoapTransferClient:DownloadFileChunk() - transferClient is NULL", new object[0]));
        throw new System.NullReferenceException("Unable to call DownloadFileChunk.  transferClient is null");
      }

      // call the DownloadFileChunk to receive a chunk
      return transc.DownloadFileChunk(xferGuid, offset, bytesRequested);
    }


    public long GetFileSize(string xferGuid)
    {
      nasservices.transfer.TransferClient transc = _getTransferClient();

      if (transc == null)
      {
        // and log that occured. 
        DragonLog.Log(String.Format("[Transfer] Error: SoapTransferClient:GetFileSize() - transferClient is NULL", new object[0]));
        throw new System.NullReferenceException("Unable to call GetFileSize.  transferClient is null");
      }

      // call the GetFileSize to get the file size
      return transc.GetFileSize(xferGuid);
    }



  }
}
