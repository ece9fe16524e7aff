/*
 * Example host: does the dictation program's part, which has no COM here. It creates the
 * library's COM-visible classes and calls them as the host would, one typed command per job.
 */
using System;
using nasservices;

static class Program
{
    static int Main(string[] args)
    {
        string command = args.Length > 0 ? args[0] : "info";
        switch (command)
        {
            case "info":
                Console.WriteLine("Loaded " + typeof(DgnUtilities).Assembly.FullName);
                return 0;
            default:
                Console.Error.WriteLine("usage: NasHost.exe info");
                return 2;
        }
    }
}
