/*
 * Stand-in for the management server that the library's REST clients call; the real one can't be
 * had here. It listens on loopback over HTTPS and answers from what it holds: the users it was
 * given on its command line, the sessions it opened and the data each user saved.
 *
 *   NmsServer --urls https://127.0.0.1:5443 --cert certs/localhost.pfx
 *             --user login:password:licenseTypeGuid[,licenseTypeGuid...] [--user ...]
 */
using System.Security.Cryptography.X509Certificates;

var store = new NmsStore();
string certPath = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "certs", "localhost.pfx");
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--user")
        store.AddUser(args[i + 1]);
    else if (args[i] == "--cert")
        certPath = args[i + 1];
}

var builder = WebApplication.CreateBuilder(args);
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k => k.ConfigureHttpsDefaults(
    h => h.ServerCertificate = X509CertificateLoader.LoadPkcs12FromFile(certPath, "")));
var app = builder.Build();
AuthEndpoints.Map(app, store);
TransferEndpoints.Map(app, store);
SettingsEndpoints.Map(app, store);
UsageEndpoints.Map(app, store);
WordsEndpoints.Map(app, store);
AutoTextEndpoints.Map(app, store);
AutoTextEndpoints.LoadCommandSets(store, Path.Combine(AppContext.BaseDirectory, "commandsets"));
app.Run();
