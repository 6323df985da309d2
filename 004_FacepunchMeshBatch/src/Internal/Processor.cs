/*
 * Runs one background worker thread that pulls jobs from a shared JobQueue, runs each under the
 * job's RunLock, and keeps counters and timers about that work. The scheduler calls Start once to
 * hand over the queue and launch the thread, and later calls Shutdown to wait for the thread to
 * finish and join it. The flags, counters and stored timers that other threads read are all
 * guarded by MainLock, and TakeSample copies them in one locked step. The worker keeps its own
 * timers while it runs and stores them back after each job.
 */
using System;
using System.Threading;
using Debug = UnityEngine.Debug;

namespace Facepunch.MeshBatch.Internal
{

    internal sealed class Processor
    {
        #region FIELDS

        /// <summary>
        /// Run time accumulated across jobs, as last stored by the worker after finishing a job; it
        /// starts from Timer.Reset.
        /// </summary>
        private          Timer            TimerRun       = Timer.Reset;
        private          Thread           Thread         = null;
        public readonly  int              ID             = 0;
        /// <summary>
        /// Counts every dequeued job, aborted or not; JobsAborted counts the subset whose switch to
        /// Running was refused, so completed equals processed minus aborted.
        /// </summary>
        private          ulong            JobsProcessed  = 0UL;
        private          ulong            JobsAborted    = 0UL;
        /// <summary>
        /// MainLock guards the flags, counters and stored timers and is also the monitor that
        /// Shutdown waits on; the worker holds ThreadLock for its whole run.
        /// </summary>
        private readonly object           MainLock       = new object();
        private readonly object           ThreadLock     = new object();

        /// <summary>
        /// Working timers handed from CallInThread to Main under ThreadLock; only the worker thread
        /// uses them.
        /// </summary>
        private          Timer            TimerThreadRun;
        private          Timer            TimerThreadThread;


        /// <summary>
        /// Thread timer as last stored by the worker; it keeps its default value until the first
        /// job finishes.
        /// </summary>
        private          Timer            TimerThread;
        /// <summary>
        /// Start sets Started, the worker sets Began on entering CallInThread and Exited on leaving
        /// it; WaitingExit marks a Shutdown caller blocked on MainLock, and HandledExit makes the
        /// join happen once.
        /// </summary>
        public           bool             Started        = false;
        private          bool             Began          = false;
        private          bool             Exited         = false;
        private          bool             WaitingExit    = false;
        private          bool             HandledExit    = false;
        private          JobQueue         JobQueue       = null;

        #endregion

        #region NON-STATIC PROPERTIES

        internal bool HasExited
        {
            get
            {
                bool EXITED;
                lock (this.MainLock)
                {
                    EXITED = this.Exited;
                }
                return EXITED;
            }
        }

        /// <summary>
        /// True from a successful Start until the worker exits, even before the thread has actually
        /// begun.
        /// </summary>
        internal bool Running
        {
            get
            {
                bool Running;
                lock (this.MainLock)
                {
                    Running = this.Started && (!(this.Exited));
                }
                return Running;
            }
        }

        internal bool HasBegan
        {
            get
            {
                bool HasBegun;
                lock (this.MainLock)
                {
                    HasBegun = this.Began;
                }
                return HasBegun;
            }
        }

        internal TimeSpan ThreadElapsed
        {
            get
            {
                TimeSpan Elapsed;
                lock (this.MainLock)
                {
                    Elapsed = this.TimerThread.Elapsed;
                }
                return Elapsed;
            }
        }

        internal TimeSpan RunElapsed
        {
            get
            {
                TimeSpan Elapsed;
                lock (this.MainLock)
                {
                    Elapsed = this.TimerRun.Elapsed;
                }
                return Elapsed;
            }
        }

        /// <summary>
        /// Thread time not spent inside jobs; for example, 5 s of thread time and 3 s of run time
        /// give 2 s idle.
        /// </summary>
        internal TimeSpan IdleElapsed
        {
            get
            {
                TimeSpan Elapsed;
                lock (this.MainLock)
                {
                    Elapsed = this.TimerThread.Elapsed - this.TimerRun.Elapsed;
                }
                return Elapsed;
            }
        }

        internal ulong NumberOfJobsProcessed
        {
            get
            {
                ulong JOBS_PROCESSED;
                lock (this.MainLock)
                {
                    JOBS_PROCESSED = this.JobsProcessed;
                }
                return JOBS_PROCESSED;
            }
        }

        internal ulong NumberOfJobsAborted
        {
            get
            {
                ulong JOBS_ABORTED;
                lock (this.MainLock)
                {
                    JOBS_ABORTED = this.JobsAborted;
                }
                return JOBS_ABORTED;
            }
        }

        /// <summary>
        /// Processed minus aborted, clamped at zero; for example, 10 processed with 3 aborted gives
        /// 7.
        /// </summary>
        internal ulong NumberOfJobsCompleted
        {
            get
            {
                ulong JOBS_COMPLETED;
                lock (this.MainLock)
                {
                    JOBS_COMPLETED = this.JobsAborted > this.JobsProcessed ? 0UL : this.JobsProcessed - this.JobsAborted;
                }
                return JOBS_COMPLETED;
            }
        }
        #endregion

        #region NON-STATIC METHODS

        /// <summary>
        /// Copy of the processor's state taken under one lock, so its fields agree with each other.
        /// </summary>
        public struct Sample
        {
            public Timer TimerRun;
            public Timer TimerThread;
            public ulong JobsProcessed;
            public ulong JobsAborted;
            public bool HasExited;
            public bool WasStarted;
            public bool HasBegun;
            public bool WaitingExit;
            public int ID;


            public TimeSpan RunElapsed
            {
                get
                {
                    return this.TimerRun.Elapsed;
                }
            }

            public TimeSpan ThreadElapsed
            {
                get
                {
                    return this.TimerThread.Elapsed;
                }
            }

            public TimeSpan IdleElapsed
            {
                get
                {
                    return this.TimerThread.Elapsed - this.TimerRun.Elapsed;
                }
            }

            public ulong JobsCompleted
            {
                get
                {
                    return this.JobsAborted > this.JobsProcessed ? 0UL : this.JobsProcessed - this.JobsAborted;
                }
            }

            public bool Running
            {
                get
                {
                    return this.WasStarted && (!(this.HasExited));
                }
            }

            /// <summary>
            /// Unlike Running, this also requires that the worker has entered its thread function.
            /// </summary>
            public bool ThreadRunning
            {
                get
                {
                    return this.WasStarted && (!(this.HasExited)) && (this.HasBegun);
                }
            }
        }

        public Sample TakeSample()
        {
            lock (this.MainLock)
            {
                Sample SAMPLE;
                SAMPLE.HasBegun = this.Began;
                SAMPLE.HasExited = this.Exited;
                SAMPLE.WasStarted = this.Started;
                SAMPLE.WaitingExit = this.WaitingExit;
                SAMPLE.JobsAborted = this.JobsAborted;
                SAMPLE.JobsProcessed = this.JobsProcessed;
                SAMPLE.TimerRun = this.TimerRun;
                SAMPLE.TimerThread = this.TimerThread;
                SAMPLE.ID = this.ID;
                return SAMPLE;
            }
        }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Creates the thread but does not start it; as a background thread it does not keep the
        /// process alive, and Start passes this processor as the thread argument.
        /// </summary>
        internal Processor(int ID)
        {
            this.ID = ID;
            this.Thread = new Thread(Function.Main);
            this.Thread.Name = String.Format("Facepunch.MeshBatch.PROCESSOR#{0}", ID);
            this.Thread.IsBackground = true;
        }
        #endregion

        #region MAIN

        private static class Function
        {
            /// <summary>
            /// A single static delegate is the entry point for every processor thread; each thread
            /// receives its own Processor as the argument.
            /// </summary>
            public static readonly ParameterizedThreadStart Main = CallInThread;

            private static void CallInThread(object PROCESSOR)
            {
                try
                {
                    try
                    {
                        Timer TIMER_RUN;
                        Timer TIMER_THREAD;
                        // Marks the thread as begun and copies the current timers to hand to Main.
                        lock (((Processor)(PROCESSOR)).MainLock)
                        {
                            ((Processor)(PROCESSOR)).Began = true;
                            TIMER_RUN = ((Processor)(PROCESSOR)).TimerRun;
                            TIMER_THREAD = ((Processor)(PROCESSOR)).TimerThread;
                        }
                        lock (((Processor)(PROCESSOR)).ThreadLock)
                        {
                            ((Processor)(PROCESSOR)).TimerThreadRun = TIMER_RUN;
                            ((Processor)(PROCESSOR)).TimerThreadThread = TIMER_THREAD;
                            ((Processor)(PROCESSOR)).Main();
                        }
                    }
                    finally
                    {
                        // Runs even when Main throws, so Exited gets set and any Shutdown caller
                        // blocked in Monitor.Wait is woken; without the PulseAll that caller would
                        // wait forever.
                        lock (((Processor)(PROCESSOR)).MainLock)
                        {
                            if (!(((Processor)(PROCESSOR)).Exited))
                            {
                                ((Processor)(PROCESSOR)).Exited = true;
                                if (((Processor)(PROCESSOR)).WaitingExit)
                                {
                                    Monitor.PulseAll(((Processor)(PROCESSOR)).MainLock);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from the worker reach here after the finally block has marked the
                    // exit, and are written to the console.
                    Console.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// The job loop ends only when Dequeue returns false. For each job it tries the switch to
        /// Running; if the switch is refused, Run is skipped, but the job is still timed, marked
        /// Complete and counted as both processed and aborted.
        /// </summary>
        private void Main()
        {
            Timer TimerThreadRun = this.TimerThreadRun;
            Timer TimerThreadThread = this.TimerThreadThread;
            TimerThreadThread.Start();
            Job JOB;
            while (this.JobQueue.Dequeue(out JOB))
            {
                TimerThreadRun.Start();
                // False when the job refuses the Running state; the job is then counted as
                // aborted.
                bool INIT = JOB.SetState(JobState.Running);

                Timer RUN;

                // RunLock is held across Run and the duration write, so any code taking the same
                // lock sees either no run in progress or a finished one with ProcessDuration set.
                lock (JOB.RunLock)
                {
                    RUN = Timer.Restart;
                    if(INIT)
                    {
                        JOB.Run();
                    }
                    JOB.ProcessDuration = RUN.Elapsed;
                }

                JOB.SetState(JobState.Complete);

                JOB = null;
                TimerThreadRun.Stop();
                // Counters and timers are stored together under MainLock so a sample never sees
                // one without the other.
                lock (MainLock)
                {
                    ++this.JobsProcessed;
                    if (!INIT)
                    {
                        ++this.JobsAborted;
                    }
                    this.TimerRun = TimerThreadRun;
                    this.TimerThread = TimerThreadThread;
                }
            }
            TimerThreadThread.Stop();
        }
        #endregion

        #region FUNCTIONS THAT THE SCHEDULER CALL

        /// <summary>
        /// Only the first call starts the thread and returns true; later calls return false and
        /// keep the first queue. The queue is stored before Thread.Start because the worker reads
        /// it as soon as it runs.
        /// </summary>
        internal bool Start(JobQueue JOB_QUEUE)
        {
            bool STARTED;
            lock (this.MainLock)
            {
                if (this.Started)
                {
                    STARTED = false;
                }
                else
                {
                    this.JobQueue = JOB_QUEUE;
                    this.Thread.Start(this);
                    this.Started = true;
                    STARTED = true;
                }
            }
            return STARTED;
        }

        /// <summary>
        /// Joins the worker at most once, guarded by HandledExit; a failed join is logged to Unity,
        /// and the thread reference is released either way.
        /// </summary>
        private void OnExit()
        {
            lock (this.MainLock)
            {
                if (this.HandledExit)
                {
                    return;
                }
                this.HandledExit = true;
            }
            try
            {
                this.Thread.Join();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }
            finally
            {
                this.Thread = null;
            }
        }

        /// <summary>
        /// Does nothing if the processor was never started. Otherwise it blocks until the worker
        /// has exited; the loop ends only when Dequeue returns false, and Scheduler.Shutdown calls
        /// JobQueue.Abort before calling this. Only the first caller to start waiting, or a caller
        /// that finds the thread already exited, goes on to OnExit, whose own guard keeps the join
        /// to one.
        /// </summary>
        internal void Shutdown()
        {
            bool DO_EXIT = false;
            lock (this.MainLock)
            {
                if (this.Started)
                {
                    if (!this.Exited)
                    {
                        if (!this.WaitingExit)
                        {
                            DO_EXIT = true;
                        }
                        this.WaitingExit = true;
                        // Waits again if woken before Exited is set.
                        do
                        {
                            Monitor.Wait(this.MainLock);
                        }
                        while (!this.Exited);
                    }
                    else
                    {
                        DO_EXIT = !this.HandledExit;
                    }
                }
            }
            if (DO_EXIT)
            {
                this.OnExit();
            }
        }

        #endregion
    }
}
