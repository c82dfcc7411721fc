// Finds the servo controller, prints its version, powers servo 1 of pod 1, moves it, reads its
// position back and runs the macro "wave" of example.script on pod 1.
using System;
using System.IO;
using ParallaxControllerLibrary;

class Program
{
    static int Main()
    {
        ParallaxController controller = new ParallaxController();
        if (!controller.Connect())
        {
            Console.WriteLine("No servo controller found");
            return 1;
        }
        string version;
        controller.GetVersion(out version);
        Console.WriteLine("Controller on " + controller.ComPort + ", version " + version);

        controller.PowerServoOn(1, 1);
        controller.SetServoPosition(1, 1, 700);
        System.Threading.Thread.Sleep(controller.GetPodExecTime(1));
        int position;
        controller.GetServoPosition(1, 1, out position);
        Console.WriteLine("Servo 1 of pod 1 reads " + position);

        string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.script");
        Console.WriteLine("Ran macro wave: " + ScriptExecutor.RunScriptMacro(controller, script, "wave", 1));
        Console.WriteLine("Pod 1 running: " + ScriptExecutor.Pod1Running);
        return 0;
    }
}
