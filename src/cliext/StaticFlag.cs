/*
 * Holds one process-wide boolean shared through a single static field.
 */
namespace cliext
{
    internal struct StaticFlag
    {
        public static bool value;
    }
}
