/// <summary>
/// An item a pet holds; an Id of 0 is none.
/// </summary>
public class Objeto
{
	public int Id;
}
