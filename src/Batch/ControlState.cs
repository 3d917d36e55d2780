/*
 * Per-person outcome of a batch control; the tests store Evaluated.
 */
namespace Peltafen.Compliance.LdiModule.Batch
{
    public enum ControlState
    {
        Evaluated,
        Skipped
    }
}
