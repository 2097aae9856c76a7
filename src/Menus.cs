/// <summary>
/// The menus Game.MenuManager shows and hides.
/// </summary>
public enum Menus
{
	PAUSE,
	GAMEOVER
}
