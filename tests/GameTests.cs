/*
 * Each test feeds lines of keys to Example.Play, one line a frame, and checks a single printed
 * frame line against the expected score and positions.
 */
using Xunit;

// Plays frames as `dotnet run` does.
public class GameTests
{
    static string[] Play(params string[] frames)
    {
        var output = new StringWriter();
        Example.Play(new StringReader(string.Join("\n", frames) + "\n"), output);
        // The input ends in a newline, so the output does too, and splitting leaves an empty last
        // entry; index n is the line for frame n+1.
        return output.ToString().Split('\n');
    }

    [Fact]
    public void Fly() => Assert.Contains("Player 0.5,0.0", Play("d", "d", "d", "d", "d", "w")[5]);

    [Fact]
    public void FireOncePerDelay() =>
        Assert.Equal("score 0:0  Player 0.0,0.0  UFO 0.0,7.8  Bullet 0.0,2.0  Missile 0.0,7.6", Play(" ", " ")[1]);

    [Fact]
    public void ShootTheUfoDownThenScoresStartAtZero()
    {
        Assert.Equal("score 1:0  Player 0.0,0.0  UFO 0.0,7.9  Missile 0.0,5.8", Play(" ", "", "", "", "", "", "", "")[7]);
        // This second Play clears the scene and starts a new game, whose first frame is checked
        // here.
        Assert.StartsWith("score 0:0", Play("")[0]);
    }

    [Fact]
    public void UfoAttack() =>
        Assert.Equal("score 0:0  Player 0.0,0.0  UFO 0.0,5.8  Missile 0.0,1.6  Missile 0.0,5.6", Play(new string[22])[21]);

    [Fact]
    public void MissileHits() =>
        Assert.Equal("score 0:1  Player 0.0,0.0  UFO 0.0,7.9  Missile 0.0,4.4", Play(new string[26])[25]);

    [Fact]
    public void MissileBurnsOut() =>
        Assert.Equal("score 0:0  Player 0.0,-16.0  UFO 0.0,4.8  Missile 0.0,2.6", Play(Enumerable.Repeat("s", 32).ToArray())[31]);
}
