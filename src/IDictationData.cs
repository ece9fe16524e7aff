namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Contains data about one dictation.
    /// </summary>
    [ComVisible(true), Guid("D6205A16-705E-4EAC-B2FB-73E101D0EE8B")]
    public interface IDictationData
    {
        /// <summary>
        /// Indicates the amount of minutes dictated.
        /// </summary>
        uint DictationLength { get; set; }

        /// <summary>
        /// Indicates the number of words dictated.
        /// </summary>
        uint DictationWords { get; set; }

        /// <summary>
        /// Indicates the number of characters dictated.
        /// </summary>
        uint DictationChars { get; set; }

        /// <summary>
        /// Initializes the dictation data.
        /// </summary>
        void Initialize(uint nLength, uint nWords, uint nChars);

    }
}
