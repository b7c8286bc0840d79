/*
 * Runs the built example as its own process for each game, writes the given lines to its standard
 * input, and reads all it prints. Play returns that output after checking for a clean exit. Last
 * cuts it down to the final terminal screen and any notes after it, which most assertions inspect.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Each test plays a new game: the example runs in a process of its own, so the scripts' statics
// start from fresh values, and the test reads what a player would see.
public class GameTests
{
    static string Play(params string[] lines)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using Process game = Process.Start(start);
        foreach (string line in lines)
            game.StandardInput.WriteLine(line);
        // Closing input makes the example's read loop see end of input and exit; without it
        // ReadToEnd would wait forever.
        game.StandardInput.Close();
        // Reading to the end before waiting keeps the example from blocking on a full output pipe
        // while this waits for it to exit.
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        // An unhandled exception in the example, such as a failed parse, gives a non-zero exit
        // code and fails the test here.
        Assert.Equal(0, game.ExitCode);
        return output;
    }

    // The last screen the terminal showed, and what followed it.
    static string Last(string output)
    {
        // Every input line prints this marker, so the search succeeds when there is at least one
        // line; with none it returns -1 and Substring throws.
        return output.Substring(output.LastIndexOf("--- terminal ---"));
    }

    [Fact]
    public void CommandsShowHelpCreditsAndClearTheScreen()
    {
        string output = Play("HELP");
        Assert.Contains("[beep]", output);
        Assert.Contains("List of commands: help - clr - lastmsg - credit", Last(output));

        output = Play("help", "clr");
        Assert.Equal("--- terminal ---\n\n----------------\n", Last(output));

        Assert.Contains("Special Thanks to:", Last(Play("credit")));
    }

    [Fact]
    public void UnknownCommandIsReportedBelowTheEarlierOutput()
    {
        string output = Play("help", "dance");
        Assert.Contains("[fuzzyBeep]", output);
        Assert.Contains("List of commands", Last(output));
        // The help listing still sits above the echoed command and its error, so the unknown
        // command adds to the screen rather than replacing it.
        Assert.Contains(">dance\nincorrect command\n", Last(output));
    }

    [Fact]
    public void WaveIsTranslatedAndShownAgainByLastmsg()
    {
        // lastmsg before any wave, and help between the wave and the second lastmsg, check that
        // the message is kept across other commands.
        string output = Play("lastmsg", "@wave Keep going", "help", "lastmsg");
        Assert.Contains("Voice Wave Translation:\n\nKeep going\n", output);
        Assert.EndsWith("Last Msg found was:\n\nKeep going\n----------------\n", output);
    }

    [Theory]
    [InlineData("1", "13/2", "Welcome")]
    [InlineData("2", "13/2", "Welcome")]
    [InlineData("3", "1991", "Welcome")]
    [InlineData("4", "5", "Welcome")]
    [InlineData("5", "Shelter", "BYE")]
    public void DoorOpensOnlyForItsAnswer(string door, string answer, string greeting)
    {
        string output = Play("@door " + door + " What opens me?", "wrong");
        Assert.Contains("What opens me?", output);
        Assert.Contains("[fuzzyBeep]", output);
        // An exact match: after a wrong answer the screen holds only the error, and no door-gone
        // note follows.
        Assert.Equal("--- terminal ---\nincorrect code\n\n----------------\n", Last(output));

        output = Last(Play("@door " + door + " What opens me?", answer));
        Assert.Contains("\n" + greeting + "\n", output);
        Assert.EndsWith("(the door is gone)\n", output);

        // With the door gone the terminal takes commands again.
        Assert.Contains("List of commands", Last(Play("@door " + door + " What opens me?", answer, "help")));
    }

    [Fact]
    public void DoorOutsideOneToFiveIsAnIncorrectDoor()
    {
        string output = Last(Play("@door 6 Riddle", "13/2"));
        Assert.Contains("incorrect door", output);
        Assert.DoesNotContain("gone", output);
    }

    [Fact]
    public void LeavingADoorBlanksTheScreenAndGoesBackToCommands()
    {
        string output = Play("@door 1 Riddle", "@leave");
        Assert.Equal("--- terminal ---\n\n\n----------------\n", Last(output));

        // After leaving, door 1's answer is no longer taken as an answer, so no greeting appears.
        output = Last(Play("@door 1 Riddle", "@leave", "13/2", "help"));
        Assert.Contains("List of commands", output);
        Assert.DoesNotContain("Welcome", output);
    }

    [Fact]
    public void FinalWaveShowsTheEndPanel()
    {
        Assert.EndsWith("(the end panel is shown)\n", Play("@end"));
    }

    [Fact]
    public void EmitterFollowsSixAbovePlayer()
    {
        // A player at (2, 1) puts the emitter at (2, 1 + 6) = (2, 7) after one step.
        Assert.EndsWith("(player at 2, 1; emitter at 2, 7)\n", Play("@move 2 1"));
    }
}
