/*
 * The user's enrollment files as SettingsWrapper keeps them in one user setting: the NUW settings
 * text and the warping and ASW settings bytes, stored as XML.
 */
using System;

namespace nasservices
{
    [Serializable]
    public class UserEnrollmentFilesSettings
    {
        public string NUWSettings { get; set; }
        public byte[] WarpingSettings { get; set; }
        public byte[] ASWSettings { get; set; }
    }
}
