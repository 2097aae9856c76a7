/// <summary>
/// The way water flows through a tube piece; CollisionMirror turns only for LEFT and RIGHT.
/// </summary>
public enum FlowDirection
{
	LEFT,
	RIGHT,
	UP,
	DOWN
}
