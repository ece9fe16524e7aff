/*
 * Stand-in for the advisor SDK's workflow manager singleton. The real one runs the advisor engine
 * against its service and draws the advisor window; this one only keeps the state the calls set
 * (enabled or not, the service, the foreground window, the last text sent) and has no advice to give.
 */
using System;

namespace SoD.BLL.CAPD
{
    public class CAPDWorkflowManager
    {
        public delegate void FireCapdErrorHandler(string error);
        public delegate void RefreshAdvisorWindowHandler();
        public delegate void CapdGetLatestTextHandler(out string controlId, out string text);
        public delegate void NumberOfAdviceChangedHandler(int numOfAdvice);

        public event FireCapdErrorHandler FireCapdError;
        public event RefreshAdvisorWindowHandler RefreshAdvisorWindow;
        public event CapdGetLatestTextHandler CapdGetLatestText;
        public event NumberOfAdviceChangedHandler NumberOfAdviceChanged;

        private static readonly CAPDWorkflowManager s_instance = new CAPDWorkflowManager();

        public static CAPDWorkflowManager GetInstance()
        {
            return s_instance;
        }

        public bool Enabled { get; private set; }
        public IntPtr ForegroundWindow { get; private set; }
        public string LastText { get; private set; }
        public string ServiceUrl { get; private set; }
        public bool Anchored { get; private set; }
        public int NumberOfAdvice { get { return 0; } }

        public void enableCapd(string userName, string organizationGuid, bool advisorEnabled, bool mockEditControl,
            string advisorURL, string advisorAuthToken, long autoProcessingInterval)
        {
            Enabled = advisorEnabled;
            ServiceUrl = advisorURL;
        }

        public void disableCapd()
        {
            Enabled = false;
        }

        public void ForegroundWindowChanged(IntPtr windowId)
        {
            ForegroundWindow = windowId;
        }

        public void RunAdvisor(string controlId, string controlText)
        {
            LastText = controlText;
        }

        public void CompleteAdvisor(string compId, string controlText)
        {
            LastText = controlText;
        }

        public void KickOffAutoProcessing(string compId)
        {
        }

        public void NextAdvice()
        {
        }

        public void PreviousAdvice()
        {
        }

        public void ClearAdvisor()
        {
            LastText = null;
        }

        public void ShowAdvisor()
        {
        }

        public void HideAdvisor()
        {
        }

        public void CloseAdvisor()
        {
        }
    }
}
