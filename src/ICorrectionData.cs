/*
 * Dual COM interface holding two settable unsigned character counts, one for voice input and one
 * for edits in voice regions.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("361DD935-BD15-48DB-B285-D3878DC2C072"), ComVisible(true)]
    public interface ICorrectionData
    {
        uint VoiceInputCharacters
        {
            set;
            get;
        }

        uint VoiceRegionCharacterEdits
        {
            set;
            get;
        }

    }
}
