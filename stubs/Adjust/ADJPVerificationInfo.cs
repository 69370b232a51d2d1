// Stands in for the Adjust purchase-verification SDK (com.adjust.sdk.purchase): the verification result types.
namespace com.adjust.sdk.purchase
{
    public enum ADJPVerificationState
    {
        ADJPVerificationStatePassed,
        ADJPVerificationStateFailed,
        ADJPVerificationStateUnknown,
        ADJPVerificationStateNotVerified
    }

    /// <summary>Result of a purchase verification; no state when the answer carried none.</summary>
    public class ADJPVerificationInfo
    {
        public ADJPVerificationState? VerificationState { get; set; }
    }
}
