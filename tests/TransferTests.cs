using System;
using System.IO;
using nasservices;
using nasservices.nmssvcmgr;
using Xunit;

public class TransferTests
{
    private static TransferWrapper SignIn(StandInServer server)
    {
        return new TransferWrapper(server.SignIn(), SvcCommunicationType.eSvcCommREST);
    }

    [Fact]
    public void MultiChunkUploadDownloadsByteForByteAndLogUploads()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            TransferWrapper transfer = SignIn(server);
            // With a BlockSize of B the payload holds 2B+100 bytes, so the loop sends chunks at
            // offsets 0, B and 2B, the last one only 100 bytes long.
            byte[] data = new byte[transfer.BlockSize * 2 + 100];
            // Seed 1 makes the payload the same on every run.
            new Random(1).NextBytes(data);
            string xferGuid = Guid.NewGuid().ToString();
            for (int offset = 0; offset < data.Length; offset += transfer.BlockSize)
            {
                byte[] chunk = new byte[Math.Min(transfer.BlockSize, data.Length - offset)];
                Array.Copy(data, offset, chunk, 0, chunk.Length);
                // Each upload must report the number of bytes it took, which is the chunk's
                // length.
                Assert.Equal(chunk.Length, transfer.UploadFileChunk(xferGuid, offset, chunk));
            }
            Assert.Equal(data.Length, transfer.GetFileSize(xferGuid));
            var downloaded = new MemoryStream();
            for (int offset = 0; offset < data.Length; offset += transfer.BlockSize)
            {
                // Every read asks for a full block. The final equality holds only if the read at
                // offset 2B returns just the 100 bytes that remain.
                byte[] chunk = transfer.DownloadFileChunk(xferGuid, offset, transfer.BlockSize);
                downloaded.Write(chunk, 0, chunk.Length);
            }
            Assert.Equal(data, downloaded.ToArray());

            string log = Path.GetTempFileName();
            File.WriteAllText(log, "log line");
            Assert.True(transfer.UploadLogFile(log, "client.log"));
            File.Delete(log);
        }
    }

    [Fact]
    public void UnknownFileHasNoSizeOrDataAndMissingLogThrows()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            TransferWrapper transfer = SignIn(server);
            string xferGuid = Guid.NewGuid().ToString();
            Assert.Equal(0, transfer.GetFileSize(xferGuid));
            Assert.Null(transfer.DownloadFileChunk(xferGuid, 0, 10));
            // Assert.Throws matches the exact type Exception and not a subclass such as
            // FileNotFoundException.
            Assert.Throws<Exception>(() => transfer.UploadLogFile(Path.Combine(Path.GetTempPath(), "no-such.log"), "client.log"));
        }
    }
}
