/// <summary>
/// Names three render modes, with implicit values 0, 1 and 2.
/// </summary>
public enum RenderBillBoardType
{
	Normal,
	Horizontal,
	Vertical
}
