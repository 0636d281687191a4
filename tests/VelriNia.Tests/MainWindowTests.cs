/*
 * Invokes Program's private static ProcessCommandArgs by reflection and checks the integer it
 * returns for several argument lists.
 */
using System.Reflection;
using Xunit;

namespace VelriNia.Tests
{
    public class MainWindowTests
    {
        private static int ProcessCommandArgs(params string[] args) =>
            (int)typeof(VelriNia.Manager.Forms.ManagerWindow).Assembly.GetType("VelriNia.Manager.Program")
                .GetMethod("ProcessCommandArgs", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { args });

        [Fact]
        public void StartArgumentsChooseHiddenStartOverShellCommands()
        {
            // No arguments give -1.
            Assert.Equal(-1, ProcessCommandArgs());
            Assert.Equal(1, ProcessCommandArgs("-OpenInVelriNia", "a.txt", "-HIDE"));
            // The flag is matched regardless of case. Without -HIDE the result is 2; with it, 1; a
            // bare path gives 0.
            Assert.Equal(2, ProcessCommandArgs("-openinvelrinia", "a.txt"));
            Assert.Equal(0, ProcessCommandArgs("a.txt"));
        }
    }
}
