/*
 * Sends file-transfer and log-registration calls to a REST service as JSON over HTTPS. Every
 * public method follows the same pattern: it validates its arguments, serializes a request body
 * into a MemoryStream if one is needed, and sends it through RestComm.SendRequest to a URL built
 * from RestComm.ServerAddress. It then reads a single JSON value back from the response. Chunk
 * data travels as a Base64 JSON string in both directions. A request that does not succeed is only
 * logged, and the method returns its default result (0, false or null); a response that cannot be
 * parsed is logged, stored as LastError on the shared AuthenticationWrapper and rethrown. Chunks
 * are uploaded under one transfer GUID and then registered with PostClientLog, which is the order
 * TransferWrapper.UploadLogFile uses.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;

namespace nasservices
{
    /// <summary>
    /// Implements ITransferClient for the REST transport; each method opens its own request state
    /// and disposes it before returning, so the instance holds no per-call state beyond the auth
    /// wrapper.
    /// </summary>
    public class RestTransferClient : ITransferClient
    {
        /// <summary>
        /// TransferWrapper passes the same wrapper to whichever client it builds; here only its
        /// LastError is written, and only when a response cannot be parsed.
        /// </summary>
        private AuthenticationWrapper m_AuthParent;

        /// <summary>
        /// TransferWrapper's GetTransferClient throws before constructing this client when its
        /// wrapper is null.
        /// </summary>
        public RestTransferClient(AuthenticationWrapper authParent)
        {
            m_AuthParent = authParent;
        }

        #region internalMethods
        /// <summary>
        /// Builds the body for a chunk upload by Base64-encoding the bytes and writing them as one
        /// JSON string, so bytes 01 02 03 become "AQID" with its quotes. Encoding adds four
        /// characters per three bytes, so a 10485760-byte chunk becomes 13981016 characters before
        /// the quotes.
        /// </summary>
        private MemoryStream CreateDataRequestStream(byte[] data)
        {
            // Checked here as well as in UploadFileChunk because Convert.ToBase64String throws on
            // a null array.
            if (data == null)
            {
                throw (new ArgumentNullException("CreateDataRequestStream.  data is null."));
            }
            string encodedData = Convert.ToBase64String(data);
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(String));
            MemoryStream streamCreateRequest = new MemoryStream();

            serializer.WriteObject(streamCreateRequest, encodedData);
            // Writing leaves the position at the end; rewinding lets the sender read the body from
            // its first byte.
            streamCreateRequest.Position = 0;
            return (streamCreateRequest);
        }
        /// <summary>
        /// Serializes the ClientLog registration record as a JSON object and rewinds it to zero in
        /// the same way as the chunk body, so the returned stream is ready to be read.
        /// </summary>
        private MemoryStream CreatePostClientLogRequestStream(restwebsvcclients.ClientLog clientLogInfo)
        {
            if (clientLogInfo == null)
            {
                throw (new ArgumentNullException("CreatePostClientLogRequestStream.  clientLogInfo is null."));
            }

            MemoryStream memoryStream = new MemoryStream();
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(restwebsvcclients.ClientLog));

            serializer.WriteObject(memoryStream, clientLogInfo);
            memoryStream.Position = 0;
            return (memoryStream);
        }
        #endregion internalMethods
        //*************************************************************************
        //  Method: UploadFileChunk()
        //
        /// <summary>
        /// Call TransferPojo.uploadFileChunk() method of the REST web service to upload
        /// a chunk of file data.
        /// </summary>
        /// <param name="xferGuid"> (in) Transfer GUID associated with the upload request</param>
        /// <param name="offset"> (in)  Offset where data should be stored in the file
        ///                             (Should never be less than zero)</param>
        /// <param name="data"> (in)  Data to store in the file (cannot be null)</param>
        /// <param name="compression"> (in)  Whether or not data being uploaded is compressed
        ///                            (0 = not compressed, but any non-zero value assumes data is compressed)</param>
        /// <returns>int.  Number of bytes received by the server.  If successful, this number will
        ///         be (greater than zero and) equal to 'data.Length'.
        /// </returns>
        public int UploadFileChunk(String xferGuid, int offset, byte[] data, int compression = 0)
        {
            // The GUID becomes a path segment of the upload URL, so an empty value is refused
            // before any request is made.
            if (String.IsNullOrEmpty(xferGuid))
            {
                throw new ArgumentNullException("Unable to call UploadFileChunk.  xferGuid is null or empty.");
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("Unable to call UploadFileChunk.  offset is less than zero.");
            }
            // Empty chunks are refused as well as null ones, so the server's reply is always
            // compared against a length of at least 1.
            if ((data == null) || (data.Length == 0))
            {
                throw new ArgumentException("Unable to call UploadFileChunk.  data is null or empty.");
            }

            // Kept separately because the check after the reply needs the raw byte count, not the
            // length of the Base64 body.
            int lengthSent = data.Length;
            // Stays 0 when the request does not succeed; UploadLogFile adds these values to a
            // total and treats a total of 0 as a failed upload.
            int bytesReceived = 0;
            MemoryStream streamRequest = null;

            // Disposes the request body after the response has been handled, even when parsing
            // throws.
            using (streamRequest = CreateDataRequestStream(data))
            {
                string contentType = "application/json";
                // The offset travels in the query string and the chunk in the body; for example,
                // offset 10485760 gives a URL ending in ?offset=10485760.
                String uploadUrl = String.Format("https://{0}/NMS/Platform/TransferSvc/v1/Files/{1}?offset={2}",
                   restwebsvcclients.RestComm.ServerAddress, xferGuid, offset);

                using (restwebsvcclients.MyRequestState requestState = restwebsvcclients.RestComm.SendRequest(uploadUrl, WebRequestMethods.Http.Post, contentType, streamRequest, true))
                {
                    // When Succeeded reports false, the method only logs and falls through to
                    // return 0; no exception is raised.
                    if (restwebsvcclients.MyRequestState.Succeeded(requestState))
                    {
                        try
                        {
                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(int));
                            // Reading starts from the first byte of the buffered response,
                            // whatever position it was left at.
                            requestState.streamResponse.Position = 0;

                            // The server answers with a bare JSON number, such as 32768, giving
                            // the bytes it stored; a body that is not a number makes ReadObject
                            // throw into the catch below.
                            bytesReceived = (int)serializer.ReadObject(requestState.streamResponse);

                            // A short count is only logged and is still returned; UploadLogFile
                            // logs it again and adds it to its total.
                            if (bytesReceived < lengthSent)
                            {
                                dragonlog.DragonLog.Log(String.Format("RestTransferClient.UploadFileChunk - Warning: bytesReceived '{0}' is less than length of data sent '{1}')",
                                                                      bytesReceived, lengthSent));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Parse failures are logged, recorded as LastError on the auth wrapper
                            // and rethrown to the caller, unlike request failures, which are only
                            // logged.
                            string strError = (String.Format("RestTransferClient.UploadFileChunk - Error getting stream data for xferGUID '{0}: '{1}'. Description: '{2}'. Source: {3}",
                                                             xferGuid, ex.GetType().ToString(), ex.Message, ex.Source));
                            dragonlog.DragonLog.Log(strError);
                            m_AuthParent.LastError = strError;
                            throw (ex);
                        }                         
                    }
                    else
                    {
                        dragonlog.DragonLog.Log(String.Format("RestTransferClient.UploadFileChunk - Error: Unable to get bytesReceived response data for xferGUID '{0}' with offset '{1}.",
                                                              xferGuid, offset));
                    }
                }// End using(...)
            }// End using(...)
            // Either the server's count or 0 when the request did not succeed.
            return (bytesReceived);
        }// End UploadFileChunk()
        //*************************************************************************
        //  Method: PostClientLog()
        //
        /// <summary>
        /// Call ClientLogPojo.uploadClientLog() method of the REST web service to upload
        /// a log file to the servers
        /// </summary>
        /// <param name="productGuid"> (in)  Product GUID of NAS Client or application that is making the upload request</param>
        /// <param name="xferGuid"> (in Transfer GUID associated with the upload request</param>
        /// <param name="deviceName"> (in)  Name of the device</param>
        /// <param name="filename"> (in)  Name of the log file sent to the server.</param>
        /// <param name="compression"> (in)  0 means the data is not compressed.
        ///                                   Non-zero means the data is compressed.</param>
        /// <returns>bool.  'true' if successful and 'false' if there was an error or if
        ///         the FileGuid the server sent back was NULL or EMPTY.</returns>
        public bool PostClientLog(String productGuid, string xferGuid, string deviceName,
                                            String filename, int compression)
        {
            // All four strings are required because each one is copied into the ClientLog record
            // sent to the server.
            if (String.IsNullOrEmpty(productGuid))
            {
                throw new ArgumentNullException("Unable to call PostClientLog.  productGuid is null or empty.");
            }
            if (String.IsNullOrEmpty(xferGuid))
            {
                throw new ArgumentNullException("Unable to call PostClientLog.  xferGuid is null or empty.");
            }
            if (String.IsNullOrEmpty(deviceName))
            {
                throw new ArgumentNullException("Unable to call PostClientLog.  deviceName is null or empty.");
            }
            if (String.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("Unable to call PostClientLog.  filename is null or empty.");
            }

            // Only set to true after the server returns a non-empty GUID; every other path leaves
            // it false or throws.
            bool result = false;

            restwebsvcclients.ClientLog clientLogInfo = new restwebsvcclients.ClientLog();
            clientLogInfo.deviceName = deviceName;
            clientLogInfo.filename = filename;
            // Any non-zero value, not just 1, is sent as compressed; TransferWrapper passes 1
            // because it gzips the data before uploading.
            clientLogInfo.isCompressed = (compression == 0) ? false : true;
            clientLogInfo.productGuid = productGuid;
            clientLogInfo.xferGuid = xferGuid;

            using (MemoryStream streamRequest = CreatePostClientLogRequestStream(clientLogInfo))
            {
                // Registration goes to the diagnostic service rather than the transfer service,
                // and it is tied to the uploaded chunks only by xferGuid.
                string strUrl = String.Format("https://{0}/NMS/Platform/DiagnosticSvc/v1/ClientLogs",
                                              restwebsvcclients.RestComm.ServerAddress);
                string contentType = "application/json";

                using (restwebsvcclients.MyRequestState requestState = restwebsvcclients.RestComm.SendRequest(strUrl, WebRequestMethods.Http.Post,
                                                                        contentType, streamRequest, true))
                {
                    if (restwebsvcclients.MyRequestState.Succeeded(requestState))
                    {
                        try
                        {
                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Guid));
                            requestState.streamResponse.Position = 0;

                            // The reply is one JSON-serialized Guid, which this serializer reads
                            // from its string form; a malformed value throws and is handled below.
                            Guid Status = (Guid)serializer.ReadObject(requestState.streamResponse);

                            // An empty GUID counts as a rejected registration: it is logged as a
                            // warning and the method returns false without throwing.
                            if (Status == Guid.Empty)
                            {
                                dragonlog.DragonLog.Log(String.Format("Warning: PostClientLog for file '{0}' failed (returned empty file Guid).  xferGuid: '{1}')",
                                                                            filename, xferGuid));
                            }
                            else
                            {
                                result = true;
                                dragonlog.DragonLog.Log(String.Format("PostClientLog succeeded for file '{0}' ({1})",
                                                                                                        filename, Status));
                            }
                        }
                        catch (Exception ex)
                        {
                            string strError = (String.Format("RestTransferClient.PostClientLog - Error getting response for upload file '{0}' (xferGuid: '{1}).  Error: '{2}'.",
                                                              filename, xferGuid, ex.Message));
                            dragonlog.DragonLog.Log(strError);
                            m_AuthParent.LastError = strError;
                            throw (ex);
                        }
                    }
                    else
                    {
                        // An unsuccessful request also yields false, so the return value alone
                        // does not tell this case apart from an empty-GUID reply.
                        dragonlog.DragonLog.Log(String.Format("RestTransferClient.PostClientLog - Error: Unable to get response for upload file '{0}' (xferGuid: '{1})",
                                                              filename, xferGuid));
                    }
                }// End using(...)
            }// End using(...)
            return (result);
        }// End PostClientLog()
        //*************************************************************************
        //  Method: DownloadFileChunk()
        //
        /// <summary>
        /// Call TransferPojo.downloadFileChunk() method of the REST web service to download
        /// a chunk of file data.
        /// </summary>
        /// <param name="xferGuid"> (in) Transfer GUID associated with the download request</param>
        /// <param name="offset"> (in)  Offset where data should be retrieved from the file
        ///                             (Must not be less than zero and specified by client)</param>
        /// <param name="bytesRequested"> (in)  The number of bytes that the client requested (must be greater than zero)</param>
        /// <returns>byte[].  If successful, this number will be (greater than zero).
        /// </returns>
        public byte[] DownloadFileChunk(string xferGuid, int offset, int bytesRequested)
        {
            if (String.IsNullOrEmpty(xferGuid))
            {
                throw new ArgumentNullException("Unable to call DownloadFileChunk.  xferGuid is null or empty.");
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("Unable to call DownloadFileChunk.  offset is less than zero.");
            }
            // A zero or negative size is refused, so the query always asks for at least one byte.
            if (bytesRequested <= 0)
            {
                throw new ArgumentOutOfRangeException("Unable to call DownloadFileChunk.  bytesRequested is <= zero.");
            }

            // Remains null when the request does not succeed, so callers must check for null
            // before using the result.
            byte[] data = null;
            int lengthReceived = 0;

            // Both the start and the size go in the query string of a GET; for example,
            // offset=65536&bytesRequested=32768 asks for bytes 65536 through 98303.
            string downloadUrl = String.Format("https://{0}/NMS/Platform/TransferSvc/v1/Files/{1}?offset={2}&bytesRequested={3}",
                restwebsvcclients.RestComm.ServerAddress, xferGuid, offset, bytesRequested);

            // A GET needs no body, so null is passed in place of a request stream.
            using (restwebsvcclients.MyRequestState requestState = restwebsvcclients.RestComm.SendRequest(downloadUrl, WebRequestMethods.Http.Get, "application/json",
                                                                                                            null, true))
            {
                if (restwebsvcclients.MyRequestState.Succeeded(requestState))
                {
                    try
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(string));
                        requestState.streamResponse.Position = 0;

                        // The chunk comes back as a JSON string of Base64 text, the mirror of the
                        // upload body, and is decoded here; invalid Base64 makes FromBase64String
                        // throw into the catch below.
                        string result = (string)serializer.ReadObject(requestState.streamResponse);
                        data = Convert.FromBase64String(result);

                        lengthReceived = data.Length;
                        // A length different from bytesRequested is only logged, and the array is
                        // returned as decoded, so callers should advance their offset by its
                        // Length rather than by bytesRequested.
                        if (lengthReceived != bytesRequested)
                        {
                            dragonlog.DragonLog.Log(String.Format("RestTransferClient.DownloadFileChunk - Warning: bytesReceived '{0}' is less than bytesRequested '{1}'",
                                                                  lengthReceived, bytesRequested));
                        }
                    }
                    catch (Exception ex)
                    {
                        string strError = (String.Format("RestTransferClient.DownloadFileChunk - Error getting stream data for xferGUID '{0}: '{1}'. Description: '{2}'. Source: {3}",
                                                         xferGuid, ex.GetType().ToString(), ex.Message, ex.Source));
                        dragonlog.DragonLog.Log(strError);
                        m_AuthParent.LastError = strError;
                        throw (ex);
                    }                     
                }
                else
                {
                    dragonlog.DragonLog.Log(String.Format("RestTransferClient.DownloadFileChunk - Error: Unable to get byte[] response data for xferGUID '{0}' with offset '{1} and bytesRequested '{2}.",
                                                            xferGuid, offset, bytesRequested));
                }
            }// End using(...)
            // Null here means the request did not succeed; parse errors never reach this line
            // because they are rethrown.
            return (data);
        }// End DownloadFileChunk()
        //*************************************************************************
        //  Method: GetFileSize()
        //
        /// <summary>
        /// Call TransferPojo.getFileSize() method of the REST web service to determine
        /// the file size of the file the user is downloading.
        /// </summary>
        /// <param name="xferGuid"> (in) Transfer GUID associated with the download request</param>
        /// <returns>long.</returns>
        public long GetFileSize(string xferGuid)
        {
            // Applies the same null-or-empty rule as the other methods, written out by hand.
            if((xferGuid == null) || (xferGuid.Length == 0))
            {
                throw new ArgumentNullException("Unable to call GetFileSize.  xferGuid is null or empty.");
            }

            // Returned when the request does not succeed, which gives the same value as a
            // zero-length file.
            long lengthFile = 0;

            // The size is a sub-resource of the file's URL, ending in /Files/{xferGuid}/Size.
            String strUrl = String.Format("https://{0}/NMS/Platform/TransferSvc/v1/Files/{1}/Size", restwebsvcclients.RestComm.ServerAddress, xferGuid);

            using (restwebsvcclients.MyRequestState requestState = restwebsvcclients.RestComm.SendRequest(strUrl, WebRequestMethods.Http.Get, "application/json", null, true))
            {
                if (restwebsvcclients.MyRequestState.Succeeded(requestState))
                {
                    try
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(long));
                        requestState.streamResponse.Position = 0;

                        // The reply is a bare JSON number read as a long, so values above
                        // 2147483647 fit.
                        lengthFile = (long)serializer.ReadObject(requestState.streamResponse);
                    }
                    catch (Exception ex)
                    {
                        string strError = (String.Format("RestTransferClient.GetFileSize - Error getting stream data for xferGUID '{0}: '{1}'. Description: '{2}'. Source: {3}",
                                                         xferGuid, ex.GetType().ToString(), ex.Message, ex.Source));
                        dragonlog.DragonLog.Log(strError);
                        m_AuthParent.LastError = strError;
                        throw (ex);
                    }
                }
                else
                {
                    dragonlog.DragonLog.Log(String.Format("RestTransferClient.GetFileSize - Error: Unable to get response data for xferGUID '{0}'.",
                        xferGuid));
                }
            }// End using(...)
            return (lengthFile);
        }// End GetFileSize()
    }// End Class RestTransferClient
}// End namespace
