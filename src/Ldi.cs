namespace Peltafen.Compliance.LdiModule
{
    /// <summary>
    /// Its name is the database schema of the module's tables.
    /// </summary>
    public static class Ldi
    {
    }
}
