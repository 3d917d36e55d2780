/*
 * Whether the system found a match, stored as SystemResult.
 */
namespace Peltafen.Compliance.LdiModule
{
    public enum MatchResult
    {
        NoMatch,
        Match
    }
}
