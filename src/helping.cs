/// <summary>
/// The instance type of Module1.sw; it carries no data.
/// </summary>
internal struct helping
{
}
