/*
 * Lists seven port directions, where Unknown is 0 and is separate from Undefined, which is 4.
 */
namespace TALDEZA.LanviNixComponents.Port
{
	public enum Direction
	{
		Unknown,
		Input,
		Output,
		Bidirectional,
		Undefined,
		InternalInput,
		InternalOutput
	}
}
