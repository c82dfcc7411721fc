using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace ParallaxControllerLibrary
{
	/// <summary>
	/// Runs text scripts on up to three pods. Each pod has its own busy flag, queue, finish time
	/// and mutex, and pods never share a lock.
	/// </summary>
	public static class ScriptExecutor
	{
		/// <summary>
		/// Gets whether the given pod is currently running a script.
		/// </summary>
		public static bool Pod1Running
		{
			get
			{
				pod1Mutex.WaitOne();
				// A pod counts as busy while a script holds its flag, or until the recorded finish
				// time passes. Both values are in DateTime ticks of 100 ns each.
				bool running = pod1ScriptExecuting	|| DateTime.Now.Ticks < pod1FinishTime;
				pod1Mutex.ReleaseMutex();
				return running;
			}
		}
		/// <summary>
		/// Gets whether the given pod is currently running a script.
		/// </summary>
		public static bool Pod2Running
		{
			get
			{
				pod2Mutex.WaitOne();
				bool running = pod2ScriptExecuting || DateTime.Now.Ticks < pod2FinishTime;
				pod2Mutex.ReleaseMutex();
				return running;
			}
		}
		/// <summary>
		/// Gets whether the given pod is currently running a script.
		/// </summary>
		public static bool Pod3Running
		{
			get
			{
				pod3Mutex.WaitOne();
				bool running = pod3ScriptExecuting || DateTime.Now.Ticks < pod3FinishTime;
				pod3Mutex.ReleaseMutex();
				return running;
			}
		}

		/// <summary>
		/// Records the time at which each pod will finish the script it's currently executing, so that we can know when
		/// other commands can be sent to the pod.
		/// </summary>
		private static long pod1FinishTime = 0;
		private static long pod2FinishTime = 0;
		private static long pod3FinishTime = 0;

		/// <summary>
		/// Used to temporarily store macros that are loaded to be executed.
		/// </summary>
		private struct Macro
		{
			public string name;
			public List<string> lines;
		}

		/// <summary>
		/// A macro run waiting in a pod's script queue.
		/// </summary>
		private struct ScriptRun
		{
			public ParallaxController controller;
			public List<Macro> macros;
			public int pod;
			public Macro macro;
		}

		/// <summary>
		/// Determines whether or not a pod is currently executing a script.  If not, the pod script execution flag is
		/// set before the pod mutex is released.  If so, the scriptrun is added to the appropriate pod's queue and the
		/// pod mutex is released.  This method is used to keep multiple scripts from being executed simultaneously within
		/// a pod, as the script execution is algorithmic and not based on hardware control for the most part, meaning
		/// there's no telling what sort of race conditions would be produced with multiple parallel scripts.  On execution
		/// termination, the mutex must be locked and the ScriptExecuting bool flag must be set to false before releasing
		/// the mutex lock.
		/// </summary>
		private static bool pod1ScriptExecuting = false;
		private static bool pod2ScriptExecuting = false;
		private static bool pod3ScriptExecuting = false;

		/// <summary>
		/// When a script execution is initiated for a pod that's currently executing another script, the scriptrun is added
		/// to the appropriate pod's script queue instead, until the pod becomes available again.
		/// </summary>
		private static Queue<ScriptRun> pod1ScriptQueue = new Queue<ScriptRun>();
		private static Queue<ScriptRun> pod2ScriptQueue = new Queue<ScriptRun>();
		private static Queue<ScriptRun> pod3ScriptQueue = new Queue<ScriptRun>();

		/// <summary>
		/// Used to regulate access to pod script execution flags to prevent race conditions.
		/// </summary>
		private static Mutex pod1Mutex = new Mutex();
		private static Mutex pod2Mutex = new Mutex();
		private static Mutex pod3Mutex = new Mutex();

		/// <summary>
		/// Set on the thread that is running a pod's script, so that the script's "call" lines run
		/// inside that run instead of waiting in the pod's queue behind it.
		/// </summary>
		[ThreadStatic]
		private static bool runningScript;

		/// <summary>
		/// Executes the given macro of the given script.
		/// </summary>
		/// <param name="controller">Controller used to execute this macro.</param>
		/// <param name="filename">Location of the script file to execute.</param>
		/// <param name="macro">Name of the macro to execute.</param>
		/// <param name="pod">Which pod to execute it in.</param>
		/// <returns>Whether or not the script was valid and run.</returns>
		public static bool RunScriptMacro(ParallaxController controller, string filename, string macro, int pod)
		{
			// A return of -1 means the file passed the check. Any other value is a 1-based line
			// number, so it is always at least 1.
			if(IsScriptSynaxCorrect(filename) >= 0)
				return false;

			string readMacroName = null;
			List<Macro> macros = new List<Macro>();
			List<string> lines = new List<string>();
			StreamReader file = File.OpenText(filename);
			string line = file.ReadLine();

			// Lines between "macro" and "endmacro" make up the macro body. Lines that fall outside
			// any macro also collect in the list and become the start of the next macro's body.
			while(line != null)
			{
				line = FormatLine(line);
				// The check is "> 6", not ">= 6", so a macro header must carry a name of at least
				// one character after "macro ".
				if(line.Length > 6 && line.Substring(0, 6).ToLower() == "macro ")
				{
					if(readMacroName != null)
						return false;
					readMacroName = line.Substring(6, line.Length - 6);
				}
				else if(line.ToLower() == "endmacro")
				{
					if(readMacroName == null)
						return false;
					Macro m;
					m.name = readMacroName;
					m.lines = lines;
					macros.Add(m);
					lines = new List<string>();
					readMacroName = null;
				}
				else
				{
					lines.Add(line);
				}
				
				line = file.ReadLine();
			}

			file.Close();


			// Names are matched without regard to case. An unknown macro name runs nothing, yet
			// this still returns true.
			RunScript(controller, macros, pod, macro);
			return true;
		}

		/// <summary>
		/// Given an instruction, executes that instruction on the given pod.
		/// </summary>
		public static void RunLine(ParallaxController controller, int pod, string line)
		{
			// A single line is wrapped in a one-macro list named "main", so it goes through the
			// same pod flag and queue logic as a full script.
			Macro m;
			m.name = "main";
			m.lines = new List<string>();
			m.lines.Add(line);
			List<Macro> macros = new List<Macro>();
			macros.Add(m);
			RunMacro(controller, ref macros, pod, m);
		}

		/// <summary>
		/// Executes the instruction line without checking if a script is already running.
		/// </summary>
		private static void RunLineHelper(ParallaxController controller, int pod, string line)
		{
			line = FormatLine(line);
			// The minimum lengths reject lines too short to hold their arguments. For example,
			// "move 1 to 1" is 11 characters and "wait 1" is 6.
			if(line.Length >= 11 && line.Substring(0, 5).ToLower() == "move ")
				RunMove(controller, pod, line.Substring(5, line.Length - 5));
			else if(line.Length >= 6 && line.Substring(0, 5).ToLower() == "wait ")
				RunWait(line.Substring(5, line.Length - 5));
			else if(line.Length >= 9 && line.Substring(0, 6).ToLower() == "power ")
				RunPower(controller, pod, line.Substring(6, line.Length - 6));
		}

		/// <summary>
		/// Checks the given script to determine whether or not its syntax is correct.  -1 is returned if it's correct,
		/// and the integer is the line number of the first syntax error if not.
		/// </summary>
		public static int IsScriptSynaxCorrect(string filename)
		{
			string readMacroName = null;
			List<string> lines = new List<string>();
			StreamReader file = File.OpenText(filename);
			string line = file.ReadLine();
			int lineNum = 1;

			while(line != null)
			{
				line = FormatLine(line);

				// Blank lines are skipped but still counted, so the returned number matches the
				// line in the file.
				if(line.Length > 0)
				{
					if(line.Length > 6 && line.Substring(0, 6).ToLower() == "macro ")
					{
						if(readMacroName != null)
						{
							file.Close();
							return lineNum;
						}
						readMacroName = line.Substring(6, line.Length - 6);
					}
					else if(line.ToLower() == "endmacro")
					{
						if(readMacroName == null)
						{
							file.Close();
							return lineNum;
						}
						readMacroName = null;
					}
					else
					{
						if(!IsLineSyntaxCorrect(line))
						{
							file.Close();
							return lineNum;
						}
					}
				}

				lineNum++;
				line = file.ReadLine();
			}

			file.Close();

			return -1;
		}

		/// <summary>
		/// Checks the given line to see if it's syntactically correct.
		/// </summary>
		public static bool IsLineSyntaxCorrect(string line)
		{
			// Only the keyword prefix and a minimum length are checked here. Argument values are
			// not checked, and bad ones are silently ignored when run.
			line = FormatLine(line);
			if(line.Length >= 11 && line.Substring(0, 5).ToLower() == "move ")
				return true;
			else if(line.Length >= 6 && line.Substring(0, 5).ToLower() == "wait ")
				return true;
			else if(line.Length >= 9 && line.Substring(0, 6).ToLower() == "power ")
				return true;
			else if(line.Length >= 5 && line.Substring(0, 5).ToLower() == "call ")
				return true;
			else if(line.Length >= 6 && line.Substring(0, 6).ToLower() == "macro ")
				return true;
			else if(line.ToLower() == "endmacro")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Executes the given command set in its entirety on the pod.
		/// </summary>
		private static void RunScript(ParallaxController controller, List<Macro> macros, int pod, string macroName)
		{
			RunMacro(controller, ref macros, pod, macroName);
		}

		/// <summary>
		/// Gets the given macro by name from the given macro list and runs it.
		/// If such a macro doesn't exist, nothing is run.
		/// </summary>
		private static void RunMacro(ParallaxController controller, ref List<Macro> macros, int pod, string macroName)
		{
			// Every macro with a matching name runs, so duplicate names run one after another in
			// file order.
			foreach(Macro m in macros)
			{
				if(m.name.ToLower() == macroName.ToLower())
				{
					RunMacro(controller, ref macros, pod, m);
				}
			}
		}

		/// <summary>
		/// Given a macro, checks to see if a pod is currently executing a macro.  If so, enqueues the command for
		/// later execution.  If not, runs the given macro as described in the ScriptExecuting documentation above.
		/// </summary>
		private static void RunMacro(ParallaxController controller, ref List<Macro> macros, int pod, Macro macro)
		{
			// A "call" line of the script this thread is running runs at once, inside that run.
			if(runningScript)
			{
				foreach(string line in macro.lines)
					RunLineHelper(controller, ref macros, pod, line);
				return;
			}

			// The run is captured in full so it can be replayed later from the queue exactly as it
			// was requested.
			bool execute = false;
			ScriptRun myRun;
			myRun.controller = controller;
			myRun.macros = macros;
			myRun.pod = pod;
			myRun.macro = macro;
			if(pod == 1)
			{
				// The mutex guards only the flag and the queue. It is released before any line
				// runs, so the PodNRunning getters don't block during long waits.
				pod1Mutex.WaitOne();
				if(pod1ScriptExecuting)
				{
					pod1ScriptQueue.Enqueue(myRun);
					pod1Mutex.ReleaseMutex();
					return;
				}
				else
				{
					// The flag is set while the mutex is still held, so a concurrent caller sees
					// the pod as busy before this run starts.
					pod1ScriptExecuting = true;
					pod1Mutex.ReleaseMutex();
					execute = true;
				}
			}
			else if(pod == 2)
			{
				pod2Mutex.WaitOne();
				if(pod2ScriptExecuting)
				{
					pod2ScriptQueue.Enqueue(myRun);
					pod2Mutex.ReleaseMutex();
					return;
				}
				else
				{
					pod2ScriptExecuting = true;
					pod2Mutex.ReleaseMutex();
					execute = true;
				}
			}
			else if(pod == 3)
			{
				pod3Mutex.WaitOne();
				if(pod3ScriptExecuting)
				{
					pod3ScriptQueue.Enqueue(myRun);
					pod3Mutex.ReleaseMutex();
					return;
				}
				else
				{
					pod3ScriptExecuting = true;
					pod3Mutex.ReleaseMutex();
					execute = true;
				}
			}

			// execute stays false for pod numbers other than 1 to 3, so such pods run nothing.
			if(execute)
			{
				// Lines run one at a time on the calling thread, so moves and waits block the
				// caller until they finish.
				runningScript = true;
				foreach(string line in macro.lines)
					RunLineHelper(controller, ref macros, pod, line);
				runningScript = false;

				// The run has ended, so the pod's flag is cleared under its mutex and the next
				// queued run, if any, starts.
				Mutex podMutex = pod == 1 ? pod1Mutex : pod == 2 ? pod2Mutex : pod3Mutex;
				Queue<ScriptRun> podQueue = pod == 1 ? pod1ScriptQueue : pod == 2 ? pod2ScriptQueue : pod3ScriptQueue;
				podMutex.WaitOne();
				if(pod == 1)
					pod1ScriptExecuting = false;
				else if(pod == 2)
					pod2ScriptExecuting = false;
				else
					pod3ScriptExecuting = false;
				if(podQueue.Count > 0)
				{
					ScriptRun nextRun = podQueue.Dequeue();
					podMutex.ReleaseMutex();
					RunMacro(nextRun.controller, ref nextRun.macros, nextRun.pod, nextRun.macro);
				}
				else
					podMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Runs the given line passed in string format.
		/// </summary>
		private static void RunLineHelper(ParallaxController controller, ref List<Macro> macros, int pod, string line)
		{
			line = FormatLine(line);
			if(line.Length >= 11 && line.Substring(0, 5).ToLower() == "move ")
				RunMove(controller, pod, line.Substring(5, line.Length - 5));
			else if(line.Length >= 6 && line.Substring(0, 5).ToLower() == "wait ")
				RunWait(line.Substring(5, line.Length - 5));
			else if(line.Length >= 9 && line.Substring(0, 6).ToLower() == "power ")
				RunPower(controller, pod, line.Substring(6, line.Length - 6));
			else if(line.Length >= 6 && line.Substring(0, 5).ToLower() == "call ")
				RunMacro(controller, ref macros, pod, line.Substring(5, line.Length - 5));
		}

		/// <summary>
		/// Runs the given power args passed in string format.
		/// </summary>
		private static void RunPower(ParallaxController controller, int pod, string args)
		{
			// Items are comma-separated, such as "1 on, 2 off". The form "all on" or "all off" is
			// accepted only when it is the sole item.
			string[] items_ = args.Split(',');
			for(int i=0; i<items_.Length; i++)
			{
				string item = FormatLine(items_[i]), item2 = FormatLine(item);
				string[] items = item2.Split(' ');
				if(items.Length == 2 && IsInteger(items[0]))
				{
					if(items[1].ToLower() == "on")
						controller.PowerServoOn(pod, int.Parse(items[0]));
					else if(items[1].ToLower() == "off")
						controller.PowerServoOff(pod, int.Parse(items[0]));
				}
				else if(items_.Length == 1 && items.Length == 2 && items[0].ToLower() == "all")
				{
					if(items[1].ToLower() == "on")
						controller.PowerAllServosOn(pod);
					else if(items[1].ToLower() == "off")
						controller.PowerAllServosOff(pod);
				}
			}
		}

		/// <summary>
		/// Runs the given wait args passed in string format.
		/// </summary>
		private static void RunWait(string args)
		{
			args = FormatLine(args);
			// The unit is tenths of a second: "wait 5" sleeps 500 ms. An argument that isn't an
			// integer is ignored.
			if(IsInteger(args))
				Thread.Sleep(int.Parse(args) * 100);
		}

		/// <summary>
		/// Runs the given move args passed in string format.
		/// </summary>
		private static void RunMove(ParallaxController controller, int pod, string args)
		{
			// There are two forms. A single item is "N to P" or "all to P". A comma list of "N to
			// P" items is sent as one batch, and malformed items in the list are dropped.
			string[] items = args.Split(',');
			for(int i=0; i<items.Length; i++)
				items[i] = FormatLine(items[i]);
			if(items.Length == 1)
			{
				string[] items2 = items[0].Split(' ');
				if(items2.Length == 3 && items2[1].ToLower() == "to" && IsInteger(items2[2]))
				{
					if(IsInteger(items2[0]))
						controller.SetServoPosition(pod, int.Parse(items2[0]), int.Parse(items2[2]));
					else if(items2[0].ToLower() == "all")
						controller.SetAllServoPositions(pod, int.Parse(items2[2]));
				}
			}
			else
			{
				List<ParallaxController.ServoPosition> targets = new List<ParallaxController.ServoPosition>();
				for(int i=0; i<items.Length; i++)
				{
					string item = items[i];
					string[] items2 = item.Split(' ');
					if(items2.Length == 3 && IsInteger(items2[0]) && IsInteger(items2[2]) && items2[1].ToLower() == "to")
					{
						targets.Add(new ParallaxController.ServoPosition(pod, int.Parse(items2[0]), int.Parse(items2[2])));
					}
				}
				controller.SetServoPositions(targets.ToArray());
			}

			// Time is taken around the controller query so the query's own delay can be
			// subtracted. One tick is 0.0001 ms.
			long ticks = DateTime.Now.Ticks;
			int sleepTime = controller.GetPodExecTime(pod);
			int delta = (int)((DateTime.Now.Ticks - ticks) * 0.0001);
			// Worked example: the controller reports 1500 ms and the query took 40 ms, so 1500 -
			// 40 - 100 = 1360 ms of sleep.
			int waitTime = sleepTime - delta - 100;
			if(waitTime > 0)
			{
				if(pod == 1)
				{
					// waitTime * 10000 converts ms to ticks. The finish time only ever moves
					// later, never earlier.
					long time = DateTime.Now.Ticks + waitTime * 10000L;
					if(time > pod1FinishTime)
						pod1FinishTime = time;
				}
				else if(pod == 2)
				{
					long time = DateTime.Now.Ticks + waitTime * 10000L;
					if(time > pod2FinishTime)
						pod2FinishTime = time;
				}
				else if(pod == 3)
				{
					long time = DateTime.Now.Ticks + waitTime * 10000L;
					if(time > pod3FinishTime)
						pod3FinishTime = time;
				}
				Thread.Sleep(waitTime);
			}
		}

		/// <summary>
		/// Returns whether or not the given string can be parsed into an integer.
		/// </summary>
		private static bool IsInteger(string str)
		{
			try
			{
				int.Parse(str);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Removes leading and trailing whitespace and trailing semicolons from the given line and returns it.
		/// </summary>
		private static string FormatLine(string line)
		{
			// Trims leading spaces and tabs, and trailing spaces, tabs and semicolons. A line made
			// only of those characters becomes "".
			if(line.Length == 0)
				return "";
			int start = 0;
			string val = line.Substring(start, 1);
			while(line.Length > 0 && val == " " || val == "\t")
			{
				start += 1;
				if(start >= line.Length)
					return "";
				val = line.Substring(start, 1);
			}
			if(line.Length == 0)
				return "";

			int end = line.Length;
			val = line.Substring(end - 1, 1);
			while(line.Length > 0 && val == " " || val == "\t" || val == Environment.NewLine || val == ";")
			{
				end -= 1;
				if(end <= start)
					return "";
				val = line.Substring(end - 1, 1);
			}
			if(line.Length == 0)
				return "";
			
			line = line.Substring(start, end - start);

			return line;
		}
	}
}
