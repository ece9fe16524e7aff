/*
 * What the SOAP and REST word sharing clients share: a page of the user's words, the upload of
 * cached word jobs and the request to apply the batch words to the user's profiles.
 */
using System;
using System.Collections.Generic;

namespace nasservices
{
    public interface IWordSharingSvc
    {
        void ApplyBatchWordsToDragonProfiles();
        nmsjobmanager.JobResult UploadWordChanges(List<nmsjobmanager.ICacheable> jobList, Int32 nMaxUpload, out Int64 out_nLastSuccessfulJobID);
        SelectSpeechWordsResult SelectSpeechWords(WordState eSearchType, WordSearchBlock sb, GenericPagingData pd);
    }
}
