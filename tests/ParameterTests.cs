/*
 * Checks Parameter and Command against real files in a per-test folder: the drive's check file and
 * IsOK, then a script that either runs to completion or is refused.
 */
using System;
using System.IO;
using Xunit;

namespace SuspendWatcher.Tests {
  public class ParameterTests : TestFolder {
    [Fact]
    public void CheckFileFollowsTheDriveAndTheWayOfDetect() {
      Parameter p = new Parameter();
      p.TargetDrive = "R";
      Assert.Equal(Readme, File.ReadAllText(CheckFile));
      Assert.True(p.IsOK());

      File.WriteAllText(CheckFile, Readme + "!");
      Assert.False(p.IsOK());
      File.Delete(CheckFile);
      Assert.False(p.IsOK());

      // Turning FileSystemCheck off makes IsOK pass again, though the check file was just deleted.
      p.FileSystemCheck = false;
      Assert.True(p.IsOK());
      p.FileSystemCheck = true;
      Assert.False(File.Exists(CheckFile));
      p.FileSystemCheck = false;
      p.TargetDrive = String.Empty;
      Assert.False(File.Exists(CheckFile));
    }

    [Fact]
    public void CommandStartRunsToItsEndOrSaysItCouldNot() {
      Command command = new Command();
      command.CommandLine = Script("command.sh", "sleep 1; echo done > done.log");
      // WaitForExit makes Start return only after the one-second script ends, so done.log can be
      // read at once.
      command.WaitForExit = true;
      Assert.True(command.Start());
      Assert.Equal("done\n", File.ReadAllText("done.log"));

      command.CommandLine = Path.Combine(Folder, "missing.sh");
      Assert.False(command.Start());
    }
  }
}
