public class GameModel
{
    /// <summary>
    /// The game's current level; the game sets it.
    /// </summary>
    public static int Level;
}
