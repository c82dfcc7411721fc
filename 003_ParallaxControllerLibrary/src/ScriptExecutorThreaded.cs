/*
 * Runs script macros and single script lines on background threads, with one thread slot per pod
 * (1, 2, 3), all sharing one ParallaxController that the constructor connects. A request for a pod
 * whose thread is still alive goes into that pod's queue instead of starting a second thread. A
 * one-second timer starts the next queued job once the slot's thread has ended. The request
 * methods, the timer handler and IsPodRunning are Synchronized, so they share this instance's lock
 * and the queues and thread fields change under it; SetServoPosition and Connected take no lock.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;

namespace ParallaxControllerLibrary
{
    public class ScriptExecutorThreaded
    {
        /// <summary>
        /// Shared by every pod thread and by direct SetServoPosition calls.
        /// </summary>
        private ParallaxController controller;
        /// <summary>
        /// Each slot is null until the pod's first job starts; afterwards it holds the most recent
        /// thread started for that pod.
        /// </summary>
        private Thread pod1, pod2, pod3;
        /// <summary>
        /// Each queue holds ScriptInfo or LineInfo items waiting for that pod's thread to finish.
        /// </summary>
        private Queue<RunInfo> pod1Queue, pod2Queue, pod3Queue;

        public bool Connected
        {
            get
            {
                return controller.Connected;
            }
        }

        public ScriptExecutorThreaded() : this(0) { }

        public ScriptExecutorThreaded(int controllerIndex)
        {
            pod1 = pod2 = pod3 = null;
            pod1Queue = new Queue<RunInfo>();
            pod2Queue = new Queue<RunInfo>();
            pod3Queue = new Queue<RunInfo>();
            controller = new ParallaxController();
            // Blocks while Connect scans the ports: up to two scans, with a 2 second pause after
            // each failure.
            controller.Connect(controllerIndex);

            // From now on, UpdatePodQueues fires every 1000 ms on a thread-pool thread.
            System.Timers.Timer timer = new System.Timers.Timer(1000);
            timer.Elapsed += new ElapsedEventHandler(UpdatePodQueues);
            timer.Enabled = true;
        }

        /// <summary>
        /// Moves a servo directly only when the pod has no live job thread. While a job runs for
        /// that pod, or for a pod outside 1–3, the request is dropped without notice.
        /// </summary>
        public void SetServoPosition(int pod, int servo, int position)
        {
            if (pod == 1)
            {
                if (pod1 == null || !pod1.IsAlive)
                    controller.SetServoPosition(pod, servo, position);
            }
            else if (pod == 2)
            {
                if (pod2 == null || !pod2.IsAlive)
                    controller.SetServoPosition(pod, servo, position);
            }
            else if (pod == 3)
            {
                if (pod3 == null || !pod3.IsAlive)
                    controller.SetServoPosition(pod, servo, position);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool RunScriptMacro(string filename, string macro, int pod)
        {
            // Only a result of -1 from the file syntax check lets the request through; any other
            // result returns false.
            if (ScriptExecutor.IsScriptSynaxCorrect(filename) == -1)
            {
                if (pod == 1)
                {
                    // A queued request returns false: the pod 1 branch falls through and, since
                    // pod cannot also be 2 or 3, reaches the final return false. True means a
                    // thread was started now.
                    if (pod1 != null && pod1.IsAlive)
                    {
                        pod1Queue.Enqueue(new ScriptInfo(filename, macro, pod));
                    }
                    else
                    {
                        // The delegate captures filename, macro and pod, so the thread runs with
                        // this call's values.
                        pod1 = new Thread(delegate() { ScriptExecutor.RunScriptMacro(controller, filename, macro, pod); });
                        pod1.Start();
                        return true;
                    }
                }
                if (pod == 2)
                {
                    if (pod2 != null && pod2.IsAlive)
                    {
                        pod2Queue.Enqueue(new ScriptInfo(filename, macro, pod));
                    }
                    else
                    {
                        pod2 = new Thread(delegate() { ScriptExecutor.RunScriptMacro(controller, filename, macro, pod); });
                        pod2.Start();
                        return true;
                    }
                }
                if (pod == 3)
                {
                    if (pod3 != null && pod3.IsAlive)
                    {
                        pod3Queue.Enqueue(new ScriptInfo(filename, macro, pod));
                    }
                    else
                    {
                        pod3 = new Thread(delegate() { ScriptExecutor.RunScriptMacro(controller, filename, macro, pod); });
                        pod3.Start();
                        return true;
                    }
                }
                // Reached for a queued request or for a pod outside 1–3.
                return false;
            }
            else
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool RunLine(string text, int pod)
        {
            // Line requests follow the same start-or-queue rule as RunScriptMacro, including
            // returning false for a queued request.
            if (ScriptExecutor.IsLineSyntaxCorrect(text))
            {
                if (pod == 1)
                {
                    if (pod1 != null && pod1.IsAlive)
                    {
                        pod1Queue.Enqueue(new LineInfo(text, pod));
                    }
                    else
                    {
                        pod1 = new Thread(delegate() { ScriptExecutor.RunLine(controller, pod, text); });
                        pod1.Start();
                        return true;
                    }
                }
                if (pod == 2)
                {
                    if (pod2 != null && pod2.IsAlive)
                    {
                        pod2Queue.Enqueue(new LineInfo(text, pod));
                    }
                    else
                    {
                        pod2 = new Thread(delegate() { ScriptExecutor.RunLine(controller, pod, text); });
                        pod2.Start();
                        return true;
                    }
                }
                if (pod == 3)
                {
                    if (pod3 != null && pod3.IsAlive)
                    {
                        pod3Queue.Enqueue(new LineInfo(text, pod));
                    }
                    else
                    {
                        pod3 = new Thread(delegate() { ScriptExecutor.RunLine(controller, pod, text); });
                        pod3.Start();
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Base class for queue items, holding only the pod number. UpdatePodQueues tells the two
        /// subclasses apart by exact runtime type.
        /// </summary>
        private class RunInfo
        {
            public int pod;

            public RunInfo(int pod)
            {
                this.pod = pod;
            }
        }

        private class ScriptInfo : RunInfo
        {
            public string filename;
            public string macro;

            public ScriptInfo(string filename, string macro, int pod) : base(pod)
            {
                this.filename = filename;
                this.macro = macro;
            }
        }

        private class LineInfo : RunInfo
        {
            public string text;

            public LineInfo(string text, int pod) : base(pod)
            {
                this.text = text;
            }
        }

        /// <summary>
        /// Runs on a timer thread while RunScriptMacro and RunLine enqueue from the caller's
        /// thread, so each of them holds this executor's lock. At most one job per section starts
        /// on each tick, so queued work starts up to a second after the previous job ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void UpdatePodQueues(object sender, EventArgs args)
        {
            // A null slot means no job has ever started for the pod. Items are queued only while
            // the slot's thread is alive and slots are never reset to null, so a queue with items
            // always has a non-null slot.
            if (pod1 != null && !pod1.IsAlive)
            {
                if (pod1Queue.Count > 0)
                {
                    // This is an exact type check: a ScriptInfo runs as a macro, and any other
                    // item is cast to LineInfo and runs as a line.
                    if (pod1Queue.Peek().GetType() == typeof(ScriptInfo))
                    {
                        // info is declared inside the branch, so the new thread's delegate
                        // captures this dequeued item.
                        ScriptInfo info = (ScriptInfo)pod1Queue.Dequeue();
                        pod1 = new Thread(delegate() { ScriptExecutor.RunScriptMacro(controller, info.filename, info.macro, info.pod); });
                    }
                    else
                    {
                        LineInfo info = (LineInfo)pod1Queue.Dequeue();
                        pod1 = new Thread(delegate() { ScriptExecutor.RunLine(controller, info.pod, info.text); });
                    }
                    // Because the thread starts under the lock, RunScriptMacro and RunLine see it
                    // as alive and queue behind it.
                    pod1.Start();
                }
            }
            if (pod2 != null && !pod2.IsAlive)
            {
                if (pod2Queue.Count > 0)
                {
                    if (pod2Queue.Peek().GetType() == typeof(ScriptInfo))
                    {
                        ScriptInfo info = (ScriptInfo)pod2Queue.Dequeue();
                        pod2 = new Thread(delegate() { ScriptExecutor.RunScriptMacro(controller, info.filename, info.macro, info.pod); });
                    }
                    else
                    {
                        LineInfo info = (LineInfo)pod2Queue.Dequeue();
                        pod2 = new Thread(delegate() { ScriptExecutor.RunLine(controller, info.pod, info.text); });
                    }
                    pod2.Start();
                }
            }
            if (pod3 != null && !pod3.IsAlive)
            {
                if (pod3Queue.Count > 0)
                {
                    if (pod3Queue.Peek().GetType() == typeof(ScriptInfo))
                    {
                        ScriptInfo info = (ScriptInfo)pod3Queue.Dequeue();
                        pod3 = new Thread(delegate() { ScriptExecutor.RunScriptMacro(controller, info.filename, info.macro, info.pod); });
                    }
                    else
                    {
                        LineInfo info = (LineInfo)pod3Queue.Dequeue();
                        pod3 = new Thread(delegate() { ScriptExecutor.RunLine(controller, info.pod, info.text); });
                    }
                    pod3.Start();
                }
            }
        }

        /// <summary>
        /// Counts a pod as busy if it has queued work or if ScriptExecutor's flag for that pod is
        /// set; the slot thread's IsAlive is not checked. Pods outside 1–3 return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool IsPodRunning(int pod)
        {
            if (pod == 1)
            {
                return pod1Queue.Count > 0 || ScriptExecutor.Pod1Running;
            }
            else if (pod == 2)
            {
                return pod2Queue.Count > 0 || ScriptExecutor.Pod2Running;
            }
            else if (pod == 3)
            {
                return pod3Queue.Count > 0 || ScriptExecutor.Pod3Running;
            }
            else return false;
        }
    }
}
