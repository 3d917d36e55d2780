/*
 * Lifecycle states of a batch run; the tests store Completed.
 */
namespace Peltafen.Compliance.Agent
{
    public enum ProcessState
    {
        Pending,
        Running,
        Completed,
        Failed
    }
}
