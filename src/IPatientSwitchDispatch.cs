/*
 * Dispatch-only COM event at DispId 1 that delivers an IEhriPatientData when the patient is
 * switched.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("FB92A7C4-A590-46C7-94F2-396E7D599CD1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPatientSwitchDispatch
    {
        [DispId(1)]
        void PatientSwitched(IEhriPatientData objPatientData);
    }
}
