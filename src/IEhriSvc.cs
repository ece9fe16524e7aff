/*
 * COM contract for the patient-record integration service. Initialize takes server, user, login,
 * password, account, customer, license, authenticator and host URL details and returns an int, and
 * Uninitialize also returns an int. The document, notifier and viewer calls each take an
 * IEhriEditControlInfo, and most of them also take an IEhriPatientData.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography.X509Certificates;
    using nasservices.commandsupport;

    [ComVisible(true), Guid("CFA8EBE5-44C6-437C-9B46-ABC21BC462C6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEhriSvc
    {
        int Initialize(
            string sNASAddress,
            string sUserName,
            string sNmsLoginName,
            string sPassword,
            int nAccountId,
            string sCustomerName,
            string sLicenseKey,
            string sAuthenticatorGUID,
            string sExplicitHostURL);

        IAcceptableEditControlList AcceptableEditControlList { get; }
        IEhriPatientData PatientData { get; }

        bool Testing { get; set; }
        bool ForwardEhriLogEvents { get; set; }
        bool AutoShowQueryDialog { get; set; }
        bool DisableFinalTextTransfer { get; set; }
        int PatientIdentificationMethod { get; set; }
        int QueryViewerLocation { get; set; }
        int NotifierLocation { get; set; }
        /// <summary>
        /// CluSdkLogLevel is a plain int rather than CapdLogLevel, so the interface does not limit
        /// it to the range 1 to 3.
        /// </summary>
        int CluSdkLogLevel { get; set; }
        string CluSdkLogPath { get; set; }
        int MaxQueryViewerScriptWait { get; set; }

        void ProcessFinalDocument(IEhriPatientData pd, IEhriEditControlInfo eci);
        void DisplayNotifier(IEhriPatientData pd, IEhriEditControlInfo eci);
        void ProcessCurrentDocument(IEhriPatientData pd, IEhriEditControlInfo eci);
        void ShowQV(IEhriPatientData pd, IEhriEditControlInfo eci);
        void HideQV(IEhriEditControlInfo eci);

        void CloseQV(IEhriEditControlInfo eci);
        bool IsViewerVisible(IEhriEditControlInfo eci);

        /// <summary>
        /// ReleaseDragonLogDispatchSinkTarget and ReleasePatientSwitchDispatchSinkTarget match
        /// IDragonLogDispatch and IPatientSwitchDispatch by name.
        /// </summary>
        void ReleaseEvents();
        void ReleaseDragonLogDispatchSinkTarget();
        void ReleasePatientSwitchDispatchSinkTarget();
        int Uninitialize();
    }
}
