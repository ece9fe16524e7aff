/*
 * Defines a COM-visible enum for how the client talks to the service.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace nasservices.nmssvcmgr
{
    [Guid("8EF43DC6-ED38-4C66-9D23-D08CA9BAF456")]
    [ComVisible(true)]
    public enum SvcCommunicationType
    {
        /// <summary>
        /// Zero is the unknown value, so a default-initialized field of this type reads as unknown.
        /// </summary>
        eSvcCommUnknown = 0x00,
        eSvcCommNone = 0x01,
        eSvcCommSOAP = 0x02,
        eSvcCommREST = 0x03,
    }
}
