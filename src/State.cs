/*
 * Declares h.Progress.State, an empty value type that holds no fields.
 */
namespace h.Progress
{
	internal struct State
	{
	}
}
