/*
 * COM contract for the documentation advisor: Initialize takes user, organization, flags, URL,
 * auth GUID and a CapdLogLevel and returns an int, and the other calls drive advice for a control
 * named by focus-tracking GUID, id or window handle. Its four Release...SinkTarget methods match
 * the four advisor dispatch interfaces by name.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("D3C15CB6-5704-41C4-ACA7-9484E8FEE020")]
    public interface IMedicalAdvisor
    {
        int Initialize(string userName, string organizationGuid, bool advisorEnabled, bool mockEditControl, string advisorURL, string advisorAuthGuid, CapdLogLevel eLevel);
        void Uninitialize();
        void ClearAdvisor();
        void CloseAdvisor();
        void CompleteAdvisor(IntPtr hWnd, string sCompId, string controlText);
        void ForegroundWindowChanged(Guid focusTrackingGuid);
        void HideAdvisor();

        void NextAdvice();
        void PreviousAdvice();

        void RunAdvisor(Guid focusTrackingGuid, string controlId, string controlText);        
        void ShowAdvisor();
        /// <summary>
        /// sCompId defaults to null, so C# callers may pass the GUID alone.
        /// </summary>
        void KickOffAutoProcessing(Guid focusTrackingGuid, string sCompId = null);
        bool IsAutoProcessingEnabled();
        int AutoProcessingFrequency();

        void ReleaseCapdErrorHandlerSinkTarget();
        void ReleaseRefreshAdvisorHandlerSinkTarget();
        void ReleaseGetLatestTextHandlerSinkTarget();
        void ReleaseNumberOfAdviceChangedHandlerSinkTarget();
    }
}
