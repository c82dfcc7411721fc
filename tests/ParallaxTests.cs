/*
 * Runs the servo controller library against the device on /dev/ttyUSB0 and checks what the device
 * received through the log file named by SERVO_LOG. Logged waits for the log to stop growing, runs
 * an action, waits again and returns the lines added in between, so each check sees only the
 * commands that action caused. The tests cover connecting, mapping pods and motors to channels,
 * scaling positions, script syntax checks, running macros and single lines, and what happens to a
 * second run asked for on a busy pod. Script writes a throwaway script file and returns its path.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using ParallaxControllerLibrary;
using Xunit;

namespace IrisTests
{
    /// <summary>
    /// Runs against the servo controller stand-in that stubs/run puts on /dev/ttyUSB0; what the
    /// device received is read from its log.
    /// </summary>
    public class ParallaxTests
    {
        public static string[] DeviceLog()
        {
            // FileShare.ReadWrite lets the log be read while the device still has it open for
            // writing. " (power off)" is removed so that lines compare the same with or without
            // it.
            using (FileStream file = new FileStream(Environment.GetEnvironmentVariable("SERVO_LOG"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(file))
                return reader.ReadToEnd().Replace(" (power off)", "").Split('\n');
        }

        /// <summary>
        /// Waits until the device has logged all it was sent, and returns the line count.
        /// </summary>
        private static int Settled()
        {
            // Polls every 300 ms and returns once two reads in a row give the same line count.
            int count = DeviceLog().Length;
            while (true)
            {
                Thread.Sleep(300);
                int now = DeviceLog().Length;
                if (now == count)
                    return count;
                count = now;
            }
        }

        /// <summary>
        /// The device's log lines written while the action ran.
        /// </summary>
        public static string[] Logged(Action action)
        {
            int before = Settled();
            action();
            Settled();
            // When the log ends in a newline, the split leaves an empty last element, so before -
            // 1 is the index of the first new line. For example, "a\nb\n" gives 3 elements; after
            // "c\n" is added, Skip(2) returns "c" and the empty tail.
            return DeviceLog().Skip(before - 1).ToArray();
        }

        private static string Script(params string[] lines)
        {
            // A Guid name keeps scripts from different tests apart; the files are left in the
            // folder.
            string path = Path.Combine(TestSupport.Folder, Guid.NewGuid() + ".script");
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void ControllerConnectsAndDrivesAServo()
        {
            ParallaxController controller = new ParallaxController();
            Assert.True(controller.Connect());
            Assert.Equal("/dev/ttyUSB0", controller.ComPort);
            string version;
            // GetVersion returns 0 on success and gives the version through the out parameter.
            Assert.Equal(0, controller.GetVersion(out version));
            Assert.Equal("STAND-IN 1.0", version);

            // The speed is set before Logged starts, so only the power and move commands are
            // compared; pod 1 motor 1 drives channel 0.
            controller.SetServoMaxSpeed(1, 1, 100);
            string[] log = Logged(() =>
            {
                controller.PowerServoOn(1, 1);
                controller.SetServoPosition(1, 1, 700);
            });
            Assert.Contains("PSE channel 0 on", log);
            Assert.Contains("ASP channel 0 ramp 63 to 1000", log);
            // Waits out the pod's execution time plus 100 ms so that the move has finished before
            // the position is read back.
            Thread.Sleep(controller.GetPodExecTime(1) + 100);
            int position;
            Assert.Equal(0, controller.GetServoPosition(1, 1, out position));
            Assert.Equal(250, position);
        }

        [Fact]
        public void PodsMapToTheirChannelsAndPositionsAreScaledWithinTheTravel()
        {
            ParallaxController controller = new ParallaxController();
            Assert.True(controller.Connect());
            string[] log = Logged(() =>
            {
                controller.SetServoPosition(1, 7, 2000);
                controller.SetServoPosition(2, 1, -2000);
                controller.SetServoPosition(2, 7, 0);
                controller.SetServoPosition(3, 2, 700);
            });
            // The expected values show the channel map: pod 1 motors 1 to 7 use channels 0 to 6,
            // pod 2 counts down from channel 15 for motor 1 to channel 9 for motor 7, and pod 3
            // motor 2 uses channel 8. They also fit 750 + position × 250 / 700, with the position
            // held to ±1400: 700 gives 1000, 0 gives 750, and 2000 is held to 1400 and gives 1250.
            Assert.Contains("ASP channel 6 ramp 10 to 1250", log);
            Assert.Contains("ASP channel 15 ramp 10 to 250", log);
            Assert.Contains("ASP channel 9 ramp 10 to 750", log);
            Assert.Contains("ASP channel 8 ramp 10 to 1000", log);
        }

        [Fact]
        public void SyntaxCheckNamesTheFirstBadLineCountingBlankOnes()
        {
            // -1 means no bad line. Lines count from 1 with blank lines included, and extra
            // spaces, tabs and a doubled semicolon are accepted. The bad lines found are "jump 3;"
            // at 4, a second macro opened before endmacro at 2, and an endmacro with no macro at
            // 1.
            Assert.Equal(-1, ScriptExecutor.IsScriptSynaxCorrect(Script("macro a", "", "\t move 1 to 5 ;;  ", "endmacro")));
            Assert.Equal(4, ScriptExecutor.IsScriptSynaxCorrect(Script("macro a", "", "wait 1;", "jump 3;", "endmacro")));
            Assert.Equal(2, ScriptExecutor.IsScriptSynaxCorrect(Script("macro a", "macro b", "endmacro")));
            string fixedLater = Script("endmacro");
            Assert.Equal(1, ScriptExecutor.IsScriptSynaxCorrect(fixedLater));
            // Rewriting the same path and checking it again gives -1, so the result is not kept
            // from the first check.
            File.WriteAllLines(fixedLater, new[] { "macro a", "endmacro" });
            Assert.Equal(-1, ScriptExecutor.IsScriptSynaxCorrect(fixedLater));
            Assert.False(ScriptExecutor.IsLineSyntaxCorrect("move 1 to;"));
            Assert.True(ScriptExecutor.IsLineSyntaxCorrect("   power all on;;"));
        }

        [Fact]
        public void MacroRunsItsMovesWaitsPowerAndCallsThenFreesThePod()
        {
            ParallaxController controller = new ParallaxController();
            Assert.True(controller.Connect());
            // arm powers two motors, moves them, waits and calls rest. It is run on pod 2 under an
            // upper-case name, and rest's move all to 0 shows up as motor 7 on channel 9 at 750.
            string script = Script("macro arm", "power 1 on, 2 off;", "move 1 to 700, 2 to -700;", "wait 2;", "call rest;", "endmacro",
                "macro rest", "move all to 0;", "endmacro");
            string[] log = Logged(() => Assert.True(ScriptExecutor.RunScriptMacro(controller, script, "ARM", 2)));
            // Filtering on "PS" and "ASP channel 1" keeps the power commands and the moves on
            // channels whose numbers start with 1, and the first four must come in script order.
            Assert.Equal(new[] { "PSE channel 15 on", "PSD channel 14 off", "ASP channel 15 ramp 10 to 1000", "ASP channel 14 ramp 10 to 500" },
                log.Where(l => l.StartsWith("PS") || l.StartsWith("ASP channel 1")).Take(4));
            Assert.Contains("ASP channel 9 ramp 10 to 750", log);
            Assert.True(TestSupport.WaitFor(() => !ScriptExecutor.Pod2Running, 10));

            // RunLine runs one line on pod 2: motor 3 is channel 13, and 350 scales to 875.
            log = Logged(() => ScriptExecutor.RunLine(controller, 2, "move 3 to 350;"));
            Assert.Contains("ASP channel 13 ramp 10 to 875", log);
            // The malformed line is run only to check that the pod is marked free again
            // afterwards.
            ScriptExecutor.RunLine(controller, 2, "move 1to700;");
            Assert.True(TestSupport.WaitFor(() => !ScriptExecutor.Pod2Running, 10));
        }

        [Fact]
        public void ARunAskedForWhileThePodIsBusyWaitsForItsEnd()
        {
            ParallaxController controller = new ParallaxController();
            Assert.True(controller.Connect());
            string script = Script("macro first", "call pause;", "move 1 to 700;", "endmacro",
                "macro pause", "move 1 to -700;", "wait 10;", "endmacro", "macro second", "move 1 to 1400;", "endmacro");
            // first calls pause, which waits 10, so second is asked for while pod 1 is still busy.
            // The expected order 500, 1000, 1250 shows that second waited for all of first,
            // including the move after the nested call, before moving to 1400.
            Thread first = new Thread(() => ScriptExecutor.RunScriptMacro(controller, script, "first", 1));
            string[] log = Logged(() =>
            {
                first.Start();
                Thread.Sleep(500);
                Assert.True(ScriptExecutor.RunScriptMacro(controller, script, "second", 1));
                first.Join();
            });
            Assert.Equal(new[] { "ASP channel 0 ramp 10 to 500", "ASP channel 0 ramp 10 to 1000", "ASP channel 0 ramp 10 to 1250" },
                log.Where(l => l.StartsWith("ASP channel 0 ")));
            Assert.True(TestSupport.WaitFor(() => !ScriptExecutor.Pod1Running, 10));
        }

        [Fact]
        public void ThreadedExecutorQueuesAMacroWhileThePodRuns()
        {
            ScriptExecutorThreaded executor = new ScriptExecutorThreaded();
            Assert.True(executor.Connected);
            string script = Script("macro first", "wait 10;", "endmacro", "macro second", "move 1 to 1400;", "endmacro");
            // The threaded executor starts first and returns true; second, asked for while pod 1
            // runs, returns false, and a script with an unknown command on pod 3 is refused too.
            Assert.True(executor.RunScriptMacro(script, "first", 1));
            Assert.False(executor.RunScriptMacro(script, "second", 1));
            Assert.True(executor.IsPodRunning(1));
            Assert.False(executor.RunScriptMacro(Script("macro bad", "fly;", "endmacro"), "bad", 3));

            string[] log = Logged(() => Assert.True(TestSupport.WaitFor(() => !executor.IsPodRunning(1), 15)));
            // The 1250 move from second appears once pod 1 has finished, so the run that returned
            // false still took place.
            Assert.Contains("ASP channel 0 ramp 10 to 1250", log);
        }
    }
}
