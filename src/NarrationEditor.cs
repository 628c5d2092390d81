/// <summary>
/// Holds only an empty constructor, with no state or behaviour.
/// </summary>
public class NarrationEditor
{
	public NarrationEditor()
	{
	}
}
