/// <summary>
/// One game's outcome.
/// </summary>
public class Result {
    public int points;
    public int longestChain;
    public int biggestPlop;
    public GameOverState state;
}
