using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using nasservices;
using nasservices.nmssvcmgr;
using Xunit;

/// <summary>
/// Starts the stand-in server in stubs/ on a free loopback port for one test and stops it after.
/// </summary>
public sealed class StandInServer : IDisposable
{
    /// <summary>
    /// The same license type goes into the --user entries and into every OpenSession call the tests
    /// make.
    /// </summary>
    public const string LicenseType = "11111111-2222-3333-4444-555555555555";
    private readonly Process _process;
    private Process _soap;
    public string Address { get; }

    public int Port { get; }

    public StandInServer(params string[] users) : this(0, users)
    {
    }

    public StandInServer(int port, params string[] users)
    {
        // Port 0 means "pick one": a listener bound to port 0 is given a free port by the OS, and
        // that port is released at once so the server can bind it.
        if (port == 0)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
        }
        Port = port;
        Address = "localhost:" + port;

        // Four levels up from the test output folder is taken as the root that holds stubs/.
        string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        string args = "\"" + Path.Combine(root, "stubs", "NmsServer", "bin", "Release", "net10.0", "NmsServer.dll") + "\""
            + " --urls https://127.0.0.1:" + port + " --cert \"" + Path.Combine(root, "stubs", "NmsServer", "certs", "localhost.pfx") + "\"";
        // Each user is passed as its own --user argument, for example alice:secret:<license>.
        foreach (string user in users)
            args += " --user " + user;
        _process = Process.Start(new ProcessStartInfo("dotnet", args) { UseShellExecute = false });
        // The loop polls up to 100 times, 100 ms apart, which is about ten seconds. A refused
        // connection throws SocketException, which triggers the wait.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        // On a timeout the started process is killed here, because the caller never receives an
        // object it could dispose.
        Dispose();
        throw new InvalidOperationException("The stand-in server did not start");
    }

    /// <summary>Starts the service manager over REST for this server and signs alice in.</summary>
    public AuthenticationWrapper SignIn()
    {
        INmsSvcMgr svcMgr = new NmsSvcMgrFactory().GetSvcMgr();
        svcMgr.Initialize(Address, SvcCommunicationType.eSvcCommREST);
        var auth = (AuthenticationWrapper)svcMgr.authenticationSvc;
        Assert.True(auth.OpenSession(Address, "tests", "alice", "secret", LicenseType, true, null, null, null).Valid);
        return auth;
    }

    /// <summary>
    /// Starts the SOAP stand-in on this server's data, on the ports of the endpoint configuration.
    /// </summary>
    public StandInServer WithSoap()
    {
        string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        _soap = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(root, "stubs", "NmsSoapHost", "bin", "Release", "net48", "NmsSoapHost.exe")
            + "\" --rest " + Address) { UseShellExecute = false });
        for (int i = 0; i < 100; i++)
        {
            try
            {
                // Readiness is checked on the fixed port 8443, independent of Port.
                using (new TcpClient("127.0.0.1", 8443))
                    return this;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        // If this throws, the caller's using block is never entered, so both processes are stopped
        // here.
        Dispose();
        throw new InvalidOperationException("The SOAP stand-in did not start");
    }

    public void Dispose()
    {
        // _soap stays null unless WithSoap ran, so it is checked before use.
        if (_soap != null && !_soap.HasExited)
        {
            _soap.Kill();
            _soap.WaitForExit();
        }
        if (!_process.HasExited)
            _process.Kill();
        // Waiting for exit makes sure the process is gone before its port is reused, as the
        // offline usage test does with first.Port.
        _process.WaitForExit();
    }
}
