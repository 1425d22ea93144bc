/// <summary>
/// Called once by Module1.main before the main form is created.
/// </summary>
internal static class InitGuard
{
	internal static void EnsureInitialized()
	{
	}
}
