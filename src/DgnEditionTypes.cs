/*
 * Edition kinds exposed to COM, implicitly numbered 0 to 3 in declaration order, with
 * MedicalEnterprise as 0.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("04BEE102-5272-4D22-900B-605E6175ACBA")]
    public enum DgnEditionTypes
    {
        MedicalEnterprise,
        ProfessionalEnterprise,
        ProfessionalIndividual,
        MedicalSubscription
    }
}
