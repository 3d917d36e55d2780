/*
 * Outcome stored on evaluations and matches; new evaluations start Pending.
 */
namespace Peltafen.Compliance.LdiModule
{
    public enum EvaluationResultType
    {
        Pending,
        Approved,
        Rejected
    }
}
