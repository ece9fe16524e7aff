/*
 * Read-only COM record of patient and visit details: identifiers, names, two dates, a priority
 * flag and a DataEmpty flag. It is passed into IEhriSvc calls and delivered by
 * IPatientSwitchDispatch.PatientSwitched. DOB and VisitDate are DateTime values and cannot be
 * null.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("99B265F6-41A6-47B9-9A52-FBE0EB5EE148"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEhriPatientData
    {
        string AccessionNumber { get; }
        string BusinessEntity { get; }
        string DictationMarker { get; }
        System.DateTime DOB { get; }
        string FirstName { get; }
        string LastName { get; }
        string MRN { get; }
        bool Priority { get; }
        bool DataEmpty { get; }
        string UserId { get; }
        System.DateTime VisitDate { get; }
        string VisitId { get; }
        string WorkType { get; }
    }
}
