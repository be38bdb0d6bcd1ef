/// <summary>
/// Holds no fields, so an instance carries no data at all.
/// </summary>
internal struct Profiler
{
}
