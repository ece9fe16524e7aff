/*
 * Level passed as eLevel to IMedicalAdvisor.Initialize, valued 1 to 3, so a zero value matches no
 * member.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    
    [ComVisible(true), Guid("10C25835-D2A4-4C96-8E72-AB43E38E4C37")]
    public enum CapdLogLevel
    {
        Error = 1,
        Trace = 2,
        Debug = 3,
    }
}
