namespace App
{
    /// <summary>
    /// Stands for an encoded lookup whose data is not in the sources. Every flag reports as set,
    /// so AppMetadata reads each value once and then keeps it.
    /// </summary>
    internal static class EnvironmentFlags
    {
        internal static int ed(int offset)
        {
            return 1;
        }
    }
}
