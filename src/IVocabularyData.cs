/*
 * COM contract for the vocabulary part of a usage statistics interval.
 */
namespace nasservices
{
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("8E3D5B27-0C4A-4F19-9D62-7B1E4A6C2F83")]
    public interface IVocabularyData
    {
        string BaseVocabularyName { get; set; }
    }
}
