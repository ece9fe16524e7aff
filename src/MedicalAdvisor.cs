/*
 * Exposes an advice SDK to COM clients through MedicalAdvisor. Initialize loads settings from the
 * central settings service and lets non-empty central values replace the caller's organization,
 * address and token. It then validates them, enables the CAPDWorkflowManager singleton and
 * subscribes to four of its callbacks: three are relayed to COM events, and the error callback is
 * only logged. Every later call forwards to that singleton inside a try/catch that logs and
 * swallows exceptions, so COM callers see defaults such as false or 0 instead of errors.
 * m_Settings and the log level set by Initialize are the state that all later calls read; the
 * remaining classes are a forward-only cursor over a string list and two plain COM data holders.
 */
using SoD.BLL.CAPD;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using nasservices.nmssvcmgr;
using nasservices.dragonlog;
using System.ServiceModel;

namespace nasservices
{
    //
    // MedicalAdvisor
    //
    //  COM interface (IMedicalAdvisor) wrapper around the .Net CAPD SDK: SoD.BLL.CAPD.CAPDWorkflowManager
    //
    [Guid("7C2661DE-46CA-42FB-8581-1E90239FD496")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(ICAPDErrorDispatch),
                        typeof(IRefreshAdvisorDispatch),
                        typeof(IGetLatestTextDispatch),
                        typeof(INumberOfAdviceChangedDispatch))]
    public class MedicalAdvisor : IMedicalAdvisor
    {
        /// <summary>
        /// COM clients receive this through the source interfaces listed on the class; in this
        /// class it is read only by ReleaseCapdErrorHandlerSinkTarget, because SDK errors go to the
        /// log in CapdErrorHandler.
        /// </summary>
        public delegate void FireCapdErrorHandler(string error);
        public event FireCapdErrorHandler CapdErrorEvent;

        /// <summary>
        /// Raised by RefreshAdvisorWindow whenever the SDK asks for the advisor window to be
        /// refreshed.
        /// </summary>
        public delegate void RefreshAdvisorWindowHandler();
        public event RefreshAdvisorWindowHandler RefreshAdvisorEvent;

        /// <summary>
        /// Lets the SDK pull the current control ID and text from the host: CapdGetLatestText
        /// forwards the request here and hands the out values back to the SDK.
        /// </summary>
        public delegate void CapdGetLatestTextHandler(out string controlId, out string text);
        public event CapdGetLatestTextHandler GetLatestTextEvent;

        /// <summary>
        /// Raised with the new count each time the SDK reports that the number of advice items
        /// changed.
        /// </summary>
        public delegate void NumberOfAdviceChangedHandler(int numOfAdvice);
        public event NumberOfAdviceChangedHandler NumberOfAdviceChangedEvent;

        /// <summary>
        /// Threshold for the logging helper at the end of the class; it stays Error until
        /// Initialize replaces it with the caller's level.
        /// </summary>
        private CapdLogLevel m_eLevel = CapdLogLevel.Error;
        /// <summary>
        /// When true, log messages go to the console with no level filter; set by Initialize.
        /// </summary>
        private bool m_bMockEditControl = false;
        /// <summary>
        /// Filled by GetSettings and null until a load succeeds; while it is null the getters below
        /// return fixed defaults instead of throwing.
        /// </summary>
        private DragonMedicalAdvisorSettings m_Settings;

         //
        // Public class methods
        // 
        //
        public int Initialize(string userName, string organizationGuid, bool advisorEnabled, bool mockEditControl, string advisorURL, string advisorAuthToken, CapdLogLevel eLevel)
        {
            // Stays -1 only when all three values are present but enabling the SDK throws. -2, -3
            // and -4 mark the first missing value, and 0 means success.
            int retVal = -1;

            // Set before GetSettings so that messages written while loading settings are already
            // filtered at the caller's level.
            m_eLevel = eLevel;

            // Must run before the getters below, which all read m_Settings.
            GetSettings();

            // A non-empty organization from the authentication service replaces the argument, and
            // an empty one keeps the caller's value. The URL and token below follow the same rule
            // using the loaded settings.
            if (!String.IsNullOrEmpty(GetOrganizationGuid()))
            {
                organizationGuid = GetOrganizationGuid();
                DoWriteToDragonLog(string.Format("Using Medical Advisor Organization GUID from NMS = '{0}'", organizationGuid),
                    CapdLogLevel.Debug);
            }

            if (!String.IsNullOrEmpty(GetServiceUrl()))
            {
                advisorURL = GetServiceUrl();
                DoWriteToDragonLog(string.Format("Using Medical Advisor Service URL from NMS = '{0}'", advisorURL),
                    CapdLogLevel.Debug);
            }

            if (!String.IsNullOrEmpty(GetAuthToken()))
            {
                advisorAuthToken = GetAuthToken();
                // The token is masked in the log; only a placeholder is written.
                DoWriteToDragonLog(string.Format("Using Medical Advisor Authentication Token from NMS = '{0}'", "****"),
                    CapdLogLevel.Debug);
            }

            // Stored before validation, so in mock mode even the error messages below go to the
            // console.
            m_bMockEditControl = mockEditControl;
            
            // The checks run in this order, so only the first missing value is reported: with both
            // organization and URL empty, the result is -2, not -3.
            if (String.IsNullOrEmpty(organizationGuid))
            {
                DoWriteToDragonLog(string.Format("Initialization error - No Organization GUID specified"),
                    CapdLogLevel.Error);
                retVal = -2;
            }
            else if (String.IsNullOrEmpty(advisorURL))
            {
                DoWriteToDragonLog(string.Format("Initialization error - No Medical Advisor Service URL specified"),
                    CapdLogLevel.Error);
                retVal = -3;
            }
            else if (String.IsNullOrEmpty(advisorAuthToken))
            {
                DoWriteToDragonLog(string.Format("Initialization error - No Medical Advisor Authentication Token specified"),
                    CapdLogLevel.Error);
                retVal = -4;
            }
            else
            {
                // With auto processing off or no settings loaded, the interval is 0. Otherwise
                // seconds become milliseconds: a frequency of 4 gives 4000. Unlike
                // IsAutoProcessingEnabled, this line does not require a positive frequency, so 0
                // gives 0 and -1 gives -1000.
                long nAutoProcessingInterval = GetAutoProcessing() ? GetAutoProcessingFrequencySecs() * 1000 : 0;

                DoWriteToDragonLog(string.Format("Initializing Medical Advisor - UserName: '{0}', OrganizationGuid: '{1}', ServiceURL: '{2}',",
                    userName, organizationGuid, advisorURL),
                    CapdLogLevel.Debug);
                DoWriteToDragonLog(string.Format("    AuthenticationToken: '{0}', AutoProcessingInterval = {1}ms",
                    "****", nAutoProcessingInterval),
                    CapdLogLevel.Debug);

                // The SDK receives false as its mock flag whatever mockEditControl holds; here
                // that argument only steers logging through m_bMockEditControl.
                if (EnableAdvisor(userName, organizationGuid, advisorEnabled, false, advisorURL, advisorAuthToken, nAutoProcessingInterval))
                {
                    // Handlers are attached only after a successful enable. Any earlier
                    // subscription is detached first, so each handler is subscribed once.
                    CAPDWorkflowManager.GetInstance().FireCapdError -= new CAPDWorkflowManager.FireCapdErrorHandler(CapdErrorHandler);
                    CAPDWorkflowManager.GetInstance().RefreshAdvisorWindow -= new CAPDWorkflowManager.RefreshAdvisorWindowHandler(RefreshAdvisorWindow);
                    CAPDWorkflowManager.GetInstance().CapdGetLatestText -= new CAPDWorkflowManager.CapdGetLatestTextHandler(CapdGetLatestText);
                    CAPDWorkflowManager.GetInstance().NumberOfAdviceChanged -= new CAPDWorkflowManager.NumberOfAdviceChangedHandler(NumberOfAdviceChanged);
                    CAPDWorkflowManager.GetInstance().FireCapdError += new CAPDWorkflowManager.FireCapdErrorHandler(CapdErrorHandler);
                    CAPDWorkflowManager.GetInstance().RefreshAdvisorWindow += new CAPDWorkflowManager.RefreshAdvisorWindowHandler(RefreshAdvisorWindow);
                    CAPDWorkflowManager.GetInstance().CapdGetLatestText += new CAPDWorkflowManager.CapdGetLatestTextHandler(CapdGetLatestText);
                    CAPDWorkflowManager.GetInstance().NumberOfAdviceChanged += new CAPDWorkflowManager.NumberOfAdviceChangedHandler(NumberOfAdviceChanged);

                    retVal = 0;
                }
            }
            return retVal;
        }

        // Public method to invoke the Disable functionality in the CAPD.
        public void Uninitialize()
        {
            // SDK exceptions are logged and swallowed, so the COM caller sees no failure.
            try
            {
                DoWriteToDragonLog(string.Format("Uninitialize - Calling SDK enableCapd()"),
                    CapdLogLevel.Debug);

                CAPDWorkflowManager.GetInstance().FireCapdError -= new CAPDWorkflowManager.FireCapdErrorHandler(CapdErrorHandler);
                CAPDWorkflowManager.GetInstance().RefreshAdvisorWindow -= new CAPDWorkflowManager.RefreshAdvisorWindowHandler(RefreshAdvisorWindow);
                CAPDWorkflowManager.GetInstance().CapdGetLatestText -= new CAPDWorkflowManager.CapdGetLatestTextHandler(CapdGetLatestText);
                CAPDWorkflowManager.GetInstance().NumberOfAdviceChanged -= new CAPDWorkflowManager.NumberOfAdviceChangedHandler(NumberOfAdviceChanged);

                // If the bridge is enabled, disable it.
                CAPDWorkflowManager.GetInstance().disableCapd();
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("Uninitialize Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }

        // Private method to invoke the Enable functionality in the CAPD.
        private bool EnableAdvisor(string userName, string organizationGuid, bool advisorEnabled, bool mockEditControl,
            string advisorURL, string advisorAuthToken, long autoProcessingInterval = 0)
        {
            // Reports only whether enableCapd threw; on false, Initialize returns -1 and skips
            // subscribing to the SDK callbacks.
            bool bSucceeded = false;
            try
            {
                DoWriteToDragonLog(string.Format("EnableAdvisor - Calling SDK enableCapd()"),
                    CapdLogLevel.Debug);

                // enable the advisor.
                CAPDWorkflowManager.GetInstance().enableCapd(userName, organizationGuid, advisorEnabled, mockEditControl,
                    advisorURL, advisorAuthToken, autoProcessingInterval);

                bSucceeded = true;
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("EnableAdvisor Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
            return bSucceeded;
        }

        // Public method to invoke the ForegroundWindowChanged functionality in the CAPD.
        public void ForegroundWindowChanged(Guid focusTrackingGuid)
        {
            try
            {
                // The GUID's hash serves as the window ID the SDK expects. The same GUID always
                // maps to the same ID, but two different GUIDs can share a hash and so look like
                // the same window.
                IntPtr windowId = (IntPtr)focusTrackingGuid.GetHashCode();

                DoWriteToDragonLog(string.Format("ForegroundWindowChanged() called with guid (guid hash) = {0} ({1})", focusTrackingGuid, windowId),
                    CapdLogLevel.Debug);

                // Advise CAPD of the foreground edit controlchange
                CAPDWorkflowManager.GetInstance().ForegroundWindowChanged(windowId);
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("ForegroundWindowChanged Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }

        // Public method to invoke the RunAdvisor functionality in the CAPD.
        public void RunAdvisor(Guid focusTrackingGuid, String controlId, String controlText)
        {
            try
            {
                // The logged hash is computed the same way as in ForegroundWindowChanged, so the
                // two log lines can be matched.
                DoWriteToDragonLog(string.Format("Calling SDK RunAdvisor(). Foreground tracking guid (guid hash) '{0}' ({1}). Edit control ID '{2}'",
                    focusTrackingGuid.ToString(), (IntPtr)focusTrackingGuid.GetHashCode(), controlId),
                    CapdLogLevel.Debug);

                // Advise CAPD of the foreground edit control change
                ForegroundWindowChanged(focusTrackingGuid);

                // Runs after the foreground change so the SDK processes this control. That call
                // logs and swallows its own errors, so this line is reached even when it failed.
                CAPDWorkflowManager.GetInstance().RunAdvisor(controlId, controlText);
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("RunAdvisor Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }
        // Public method to invoke the CompleteAdvisor functionality in the CAPD.
        public void CompleteAdvisor(IntPtr hWnd, String sCompId, String controlText)
        {
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK CompleteAdvisor with ComponentID: '{0}'", sCompId),
                    CapdLogLevel.Debug);
                // Only the component ID and text reach the SDK.
                CAPDWorkflowManager.GetInstance().CompleteAdvisor(sCompId, controlText);
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("SDK CompleteAdvisor Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }
        // Public method to get Next advice from the advice list.
        public void NextAdvice()
        {
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK NextAdvice()"),
                    CapdLogLevel.Debug);
                // The position in the advice list is kept in the SDK; this class stores no index,
                // so an empty list or the end of the list is handled there.
                CAPDWorkflowManager.GetInstance().NextAdvice();
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("NextAdvice Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }
        // Public method to get the advice previous to the current advice.
        public void PreviousAdvice()
        {
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK PreviousAdvice()"),
                    CapdLogLevel.Debug);
                CAPDWorkflowManager.GetInstance().PreviousAdvice();
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("PreviousAdvice Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }

        // Public method to clear the advice list of the CAPD. Internally it will close the advice list window.
        public void ClearAdvisor()
        {
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK ClearAdvisor()"),
                    CapdLogLevel.Debug);
                // The SDK clears the list; the window closing described above happens inside that
                // call.
                CAPDWorkflowManager.GetInstance().ClearAdvisor();
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("ClearAdvisor Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }

        // Public method to make the advice list window visible.
        public void ShowAdvisor()
        {
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK ShowAdvisor()"),
                    CapdLogLevel.Debug);
                CAPDWorkflowManager.GetInstance().ShowAdvisor();
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("ShowAdvisor Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }
        // Public method to hide the advice list window.
        public void HideAdvisor()
        {
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK HideAdvisor()"),
                    CapdLogLevel.Debug);
                CAPDWorkflowManager.GetInstance().HideAdvisor();
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("HideAdvisor Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }

        // Public method to close the advice list window and reset the advice list
        public void CloseAdvisor()
        {
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK CloseAdvisor()"),
                    CapdLogLevel.Debug);
                // Unlike HideAdvisor, this also resets the advice list in the SDK, so ShowAdvisor
                // afterwards has nothing to page through until advice is run again.
                CAPDWorkflowManager.GetInstance().CloseAdvisor();
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("CloseAdvisor Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }

        // Public method to check if the advice list window is anchored to the foreground window.
        public bool Anchored()
        {
            bool bRetVal = false;
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK Anchored"),
                    CapdLogLevel.Debug);
                // On an exception this returns false, the same as an unanchored window, so callers
                // cannot tell the two cases apart; the result is then logged at Trace.
                bRetVal =  CAPDWorkflowManager.GetInstance().Anchored;
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("Anchored Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
            DoWriteToDragonLog(string.Format("Anchored() - Anchored State = {0}", bRetVal),
                CapdLogLevel.Trace);

            return bRetVal;
        }

        // Public method to get the number of advice in the advice list.
        public int NumberOfAdvice()
        {
            int nRetVal = 0;
            try
            {
                DoWriteToDragonLog(string.Format("Calling SDK NumberOfAdvice"),
                    CapdLogLevel.Debug);
                // On an exception this returns 0, the same as an empty list; the count is then
                // logged at Trace.
                nRetVal = CAPDWorkflowManager.GetInstance().NumberOfAdvice;
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("NumberOfAdvice Exception - {0}", strException),
                    CapdLogLevel.Error);
            }
            DoWriteToDragonLog(string.Format("NumberOfAdvice() - Current Advice Count = {0}", nRetVal),
                CapdLogLevel.Trace);

            return nRetVal;
        }

        // Public method to perform initial auto processing of text in the specified edit control (if AutoProcessing is enabled)
        public void KickOffAutoProcessing(Guid focusTrackingGuid, string sCompId = null)
        {
            // Requires both the setting and a positive frequency; with no settings loaded,
            // GetAutoProcessing returns false, so only the skip message is written.
            if (IsAutoProcessingEnabled())
            {
                try
                {
                    DoWriteToDragonLog(string.Format("KickOffAutoProcessing called with component ID: '{0}' (focusTrackingGuid='{1}')", sCompId, focusTrackingGuid),
                        CapdLogLevel.Debug);

                    // Advise CAPD of the foreground edit control change
                    ForegroundWindowChanged(focusTrackingGuid);

                    // The foreground change above is sent even for an empty GUID; only the
                    // kick-off itself is skipped and logged at Error level.
                    if (focusTrackingGuid != Guid.Empty)
                    {
                        CAPDWorkflowManager.GetInstance().KickOffAutoProcessing(sCompId);
                    }
                    else
                    {
                        DoWriteToDragonLog(
                            string.Format("WARNING: KickOffAutoProcessing: Cannot call  SDK KickOffAutoProcessing for edit control '{0}' (tracking guid: '{1}') because tracking guid is NULL", sCompId, focusTrackingGuid),
                            CapdLogLevel.Error);
                    }
                }
                catch (Exception e)
                {
                    string strException = _FlattenExceptionIntoDescriptiveStr(e);
                    DoWriteToDragonLog(string.Format("KickOffAutoProcessing Exception - {0}", strException),
                        CapdLogLevel.Error);
                }
            }
            else
            {
                DoWriteToDragonLog(string.Format("KickOffAutoProcessing skipped for component ID = '{0}' because AutoProcessing is not enabled.", sCompId),
                    CapdLogLevel.Debug);
            }
        }

        // Public method to return whether auto processing is enabled (AutoProcessing and AutoProcessingFrequencySecs > 0)
        public bool IsAutoProcessingEnabled()
        {
            // Example: AutoProcessing true with a frequency of 0 gives false. With no settings
            // loaded, this is also false even though AutoProcessingFrequency reports 4.
            return GetAutoProcessing() && (AutoProcessingFrequency() > 0);
        }

        // Public method to return frequency with which the Medical Advisor's auto processing is performed (in seconds)
        public int AutoProcessingFrequency()
        {
            // Reports 4 when no settings were loaded, even though auto processing is then off.
            return GetAutoProcessingFrequencySecs();
        }

        private void CapdErrorHandler(string error)
        {
            // SDK errors are only written to the log with a prefix; CapdErrorEvent is not raised
            // from here.
            DoWriteToDragonLog("[SoD]" + error,
                CapdLogLevel.Error);
        }

        private void RefreshAdvisorWindow()
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot leave a null to invoke.
            RefreshAdvisorWindowHandler handler = RefreshAdvisorEvent;
            if (handler != null)
            {
                DoWriteToDragonLog(string.Format("RefreshAdvisorWindow - Calling RefreshAdvisorEvent delegate"),
                    CapdLogLevel.Debug);

                handler();
            }
        }
        private void CapdGetLatestText(out string controlId, out string text)
        {
            // These defaults give the SDK empty strings when no COM client is subscribed; with
            // several subscribers, the out values of the last one invoked are returned.
            controlId = String.Empty;
            text = String.Empty;
            CapdGetLatestTextHandler handler = GetLatestTextEvent;
            if (handler != null)
            {
                DoWriteToDragonLog(string.Format("CapdGetLatestText - Calling GetLatestTextEvent delegate"),
                    CapdLogLevel.Debug);

                handler(out controlId, out text);
            }

        }
        private void NumberOfAdviceChanged(int numOfAdvice)
        {
            // Same copy-then-check pattern as RefreshAdvisorWindow; the count is passed through
            // unchanged.
            NumberOfAdviceChangedHandler handler = NumberOfAdviceChangedEvent;
            if (handler != null)
            {
                DoWriteToDragonLog(string.Format("NumberOfAdviceChanged - Calling NumberOfAdviceChangedEvent delegate"),
                    CapdLogLevel.Debug);

                handler(numOfAdvice);
            }
        }

        #region HELPERS

        // Helpers so we can release the sink targets when the client application is released if our
        // server objects leak.  If we don't do this the pointer will still be in the COM/GIT and wont' goaway
        // until the client calls CoUninitialize.  COM+ hosts (Office, IE, etc) don't go away when they should
        // causing this to happen.
        public void ReleaseCapdErrorHandlerSinkTarget()
        {
            // Delegate.Target of a multicast delegate is the target of its last entry, so only
            // that sink is released. FinalReleaseComObject drops all runtime-callable-wrapper
            // references and throws ArgumentException if the target is not a COM object. The
            // delegate itself stays attached to the event.
            if (CapdErrorEvent != null && CapdErrorEvent.Target != null)
                Marshal.FinalReleaseComObject(CapdErrorEvent.Target);
        }

        public void ReleaseRefreshAdvisorHandlerSinkTarget()
        {
            if (RefreshAdvisorEvent != null && RefreshAdvisorEvent.Target != null)
                Marshal.FinalReleaseComObject(RefreshAdvisorEvent.Target);
        }

        public void ReleaseGetLatestTextHandlerSinkTarget()
        {
            if (GetLatestTextEvent != null && GetLatestTextEvent.Target != null)
                Marshal.FinalReleaseComObject(GetLatestTextEvent.Target);
        }

        public void ReleaseNumberOfAdviceChangedHandlerSinkTarget()
        {
            if (NumberOfAdviceChangedEvent != null && NumberOfAdviceChangedEvent.Target != null)
                Marshal.FinalReleaseComObject(NumberOfAdviceChangedEvent.Target);
        }

        #endregion

        private void GetSettings()
        {
            try
            {
                // Returning early leaves m_Settings as it was, so a repeated Initialize keeps the
                // values from an earlier successful load.
                if (!NmsSvcMgr.Instance.HasSettingsSvc())
                {
                    DoWriteToDragonLog(string.Format("[CAPD] Warning: Settings Service is NULL.  Unable to get NMS Medical Advisor settings"),
                       CapdLogLevel.Error);
                    return;
                }

                // A service object of another type throws InvalidCastException here; the catch
                // below logs it and m_Settings is left unchanged.
                var settingSvc = (SettingsWrapper)NmsSvcMgr.Instance.SettingsSvc;

                m_Settings = settingSvc.GetCachedMedicalAdvisorSettings();

                if (m_Settings == null)
                {
                    DoWriteToDragonLog(string.Format("[CAPD] Warning: Settings object returned from Settings Service is NULL.  Unable to get NMS Medical Advisor settings"),
                        CapdLogLevel.Error);
                    return;
                }
                else
                {
                    DoWriteToDragonLog(string.Format(@"MedicalAdvisor::GetSettings() - Retrieved values:"),
                        CapdLogLevel.Debug);

                    DoWriteToDragonLog(string.Format(@"    AutoProcessing: {0}, AutoProcessingFrequencySecs: {1}, ServiceUrl: '{2}'",
                        m_Settings.AutoProcessing, m_Settings.AutoProcessingFrequencySecs, m_Settings.ServiceUrl),
                         CapdLogLevel.Debug);

                    // The token is masked; the other values are logged as loaded.
                    DoWriteToDragonLog(string.Format(@"    SilentMode: {0}, StartDate: '{1}', StopDate: '{2}', Token: '{3}'",
                         m_Settings.SilentMode, m_Settings.StartDate, m_Settings.StopDate, "****"),
                         CapdLogLevel.Debug);
                }
            }
            catch (Exception e)
            {
                string strException = _FlattenExceptionIntoDescriptiveStr(e);
                DoWriteToDragonLog(string.Format("Warning: Getting Medical Advisor settings from NMS exception - {0}", strException),
                    CapdLogLevel.Error);
            }
        }
        private bool GetAutoProcessing()
        {
            if (m_Settings == null)
                return false;

            return m_Settings.AutoProcessing;
        }
        private int GetAutoProcessingFrequencySecs()
        {
            // With no settings, this 4 reaches COM callers only through AutoProcessingFrequency,
            // because GetAutoProcessing already returns false and Initialize then uses an interval
            // of 0.
            if (m_Settings == null)
                return 4;   // Default settings.AutoProcessingFrequencySecs value is 4 secs

            return m_Settings.AutoProcessingFrequencySecs;
        }
        private string GetServiceUrl()
        {
            // An empty string makes Initialize keep the caller's URL; the same holds for the token
            // getter below.
            if (m_Settings == null)
                return String.Empty;

            return m_Settings.ServiceUrl;
        }
        private bool GetSilentMode()
        {
            if (m_Settings == null)
                return false;

            return m_Settings.SilentMode;
        }
        private System.Nullable<DateTime> GetStartDate()
        {
            // Null here means no settings were loaded, as distinct from a loaded settings object
            // whose date is null.
            if (m_Settings == null)
                return null;

            return m_Settings.StartDate;
        }
        private System.Nullable<DateTime> GetStopDate()
        {
            if (m_Settings == null)
                return null;

            return m_Settings.StopDate;
        }
        private string GetAuthToken()
        {
            if (m_Settings == null)
                return String.Empty;

            return m_Settings.Token;
        }

        private ISettingsClient _getSettingsClient()
        {
            // Returns null when no settings service is registered.
            if (NmsSvcMgr.Instance.HasSettingsSvc())
                return NmsSvcMgr.Instance.SettingsSvc.GetSettingsClient();

            return null;
        }

        private String GetOrganizationGuid()
        {
            // Queried on every call, so Initialize asks the authentication service twice. An
            // exception here reaches Initialize's caller, because those calls sit outside any try
            // block.
            if (NmsSvcMgr.Instance.HasAuthenticationSvc())
                return NmsSvcMgr.Instance.authenticationSvc.SessionInfo.AccountGuidString;

            return string.Empty;
        }

        private void DoWriteToDragonLog(string sDragonLogMsg, CapdLogLevel eLevel)
        {
            try
            {
                // Mock mode writes every message to the console and ignores m_eLevel.
                if (m_bMockEditControl)
                {
                    Console.WriteLine(string.Format("[CAPD] - {0}: {1}", eLevel.ToString(), sDragonLogMsg));
                }
                else
                {
                    // Compares enum values, so filtering depends on CapdLogLevel's member order: a
                    // message is written when its value is less than or equal to m_eLevel's.
                    if (eLevel <= m_eLevel)
                        DragonLog.Log(string.Format("[CAPD] - {0}: {1}", eLevel.ToString(), sDragonLogMsg));
                }
            }
            catch (Exception)
            {
                // Out of memory and stack overflow exceptions are the only exceptions that CLR won't let you catch
                // Nevertheless the CLR will attempt to deliver them to you if you specify a try/catch block here.
                // All other exceptions will be suppressed
            }
        }

        private string _FlattenExceptionIntoDescriptiveStr(Exception e)
        {
            // The message appears twice: once in brackets, and again inside ToString, which also
            // carries the exception type, stack trace and inner exceptions.
            string strFlat = String.Format("[{0}] {1}", e.Message, e.ToString());

            return strFlat;
        }
        private Exception _FlattenException(Exception e)
        {
            // Wraps the flattened text in a plain Exception, so the original type and inner
            // exception are not kept as objects.
            Exception eFlat = new Exception(_FlattenExceptionIntoDescriptiveStr(e));

            return eFlat;
        }
    }

    /// <summary>
    /// Forward-only cursor over edit-control names: FirstEditControl restarts at index 0,
    /// NextEditControl advances, and both return null rather than throwing past the end.
    /// </summary>
    [ComVisible(false)]
	[ClassInterface(ClassInterfaceType.None)]
    public class AcceptableEditControlListWrapper : IAcceptableEditControlList
    {
        public AcceptableEditControlListWrapper()
        {
            m_AecList = new List<string>();
            m_nPosition = 0;
        }
        public AcceptableEditControlListWrapper(List<string> aecList)
        {
            m_nPosition = 0;

            // Keeps the caller's list by reference, so later changes to it show through. A null
            // list makes both properties throw NullReferenceException when they read Count.
            m_AecList = aecList;
        }
        public string FirstEditControl
        {
            get
            {
                // The position is reset even when the list is empty, so a following
                // NextEditControl on an empty list also returns null.
                m_nPosition = 0;
                if (m_AecList.Count < 1)
                    return null;

                return m_AecList[0];
            }
        }
        public string NextEditControl
        {
            get
            {
                // Example with [a, b]: First returns a, Next returns b, and another Next returns
                // null with the position still at 1. On a fresh object, Next returns index 1 first
                // and skips a unless First was read.
                int nNextPosition = m_nPosition + 1;
                if (nNextPosition >= m_AecList.Count)
                    return null;

                // The position moves only on success, so repeated calls past the end keep
                // returning null without changing it.
                m_nPosition = nNextPosition;

                return m_AecList[nNextPosition];
            }
        }

        //
        // Private members
        //
        private List<string> m_AecList;
        private int m_nPosition;
    }

    /// <summary>
    /// Plain property bag exposed to COM with an automatically generated dual interface; the
    /// handle, text and ID are stored and returned with no checks.
    /// </summary>
    [ComVisible(true)]
    [Guid("0C300075-12F8-4CE9-BAE7-F353CDCD7C4D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class EhriEditControlInfo : IEhriEditControlInfo
    {
        public EhriEditControlInfo()
        {
        }

        public IntPtr hWnd
        {
            get
            {
                return m_hWnd;
            }
            set
            {
                m_hWnd = value;
            }
        }

        public String Text
        {
            get
            {
                return m_strText;
            }
            set
            {
                m_strText = value;
            }
        }

        public string id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        //
        // Private members
        //
        private IntPtr m_hWnd;
        private string m_strText;
        private string m_id;

    }
    /// <summary>
    /// Plain COM rectangle that stores position and size as given, so negative or zero width and
    /// height are accepted unchanged.
    /// </summary>
    [ComVisible(true)]
    [Guid("AF3800CB-189E-4392-A339-CC94FC3CF2F3")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class EhriRectangle : IEhriRectangle
    {
        public EhriRectangle()
        {
        }

        public int left
        {
            get
            {
                return m_left;
            }
            set
            {
                m_left = value;
            }
        }

        public int top
        {
            get
            {
                return m_top;
            }
            set
            {
                m_top = value;
            }
        }

        public int width
        {
            get
            {
                return m_width;
            }
            set
            {
                m_width = value;
            }
        }

        public int height
        {
            get
            {
                return m_height;
            }
            set
            {
                m_height = value;
            }
        }

        //
        // Private members
        //
        private int m_top;
        private int m_left;
        private int m_width;
        private int m_height;

    }
}
