/*
 * Owns a fixed set of processors and one shared job queue for the whole process. The set is built
 * lazily when the nested Setup class is first touched, and its size comes from the command line,
 * an optional setting read by reflection, or the core count. Process enqueues a job and starts one
 * more processor per accepted job until all are running; Shutdown aborts the queue and then waits
 * for and joins each processor. One lock guards the exit flag and the startup bookkeeping.
 */
using System;

namespace Facepunch.MeshBatch.Internal
{
    internal static class Scheduler
    {
        private static class Locks
        {
            public static object SchedulerState = new object();
        }

        private static bool SchedulerExit = false;
        private static bool SetupExists = false;
        /// <summary>
        /// Its static constructor runs on first access and throws if shutdown has already happened.
        /// Process therefore checks SchedulerExit before touching it, and TakeSample and Shutdown
        /// check SetupExists.
        /// </summary>
        private static class Setup
        {
            public static readonly Processor[] ProcessorArray;
            public static readonly int ProcessorCount;
            public static int ActivatedProcessorCount = 0;
            public static readonly JobQueue JobQueue;

            static Setup()
            {
                if (Scheduler.SchedulerExit)
                {
                    throw new InvalidOperationException("EXIT");
                }

                int NUM_PROC = -1;

                String[] ARGS = Environment.GetCommandLineArgs();
                // Stops one short of the end so the value after -nummbproc always exists; an
                // unparsable value leaves the count at -1.
                for (int i = 0; i < ARGS.Length - 1; ++i)
                {
                    switch (ARGS[i].ToLower())
                    {
                        case ("-nummbproc"):
                            if (!int.TryParse(ARGS[++i], out NUM_PROC))
                            {
                                NUM_PROC = -1;
                            }
                            break;
                    }
                }


                if (NUM_PROC <= 0)
                {
                    // Look up the OverrideConfig class by reflection and read its field "ForceProcessorCount";
                    // if that fails, fall back to automatic config
                    try
                    {
                        NUM_PROC = (int)Type.GetType("Facepunch.MeshBatch.OverrideConfig, Assembly-csharp-firstpass", true, true)
                            .GetField("ForceProcessorCount", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                            .GetValue(null);
                    }
                    catch { }
                }

                // Reached also when the reflected value is zero or less. The core-based default
                // keeps cores free: 8 cores give 6 processors, 2 cores give 1, and 1 core gives 1.
                if (NUM_PROC <= 0)
                {
                    int CORE_COUNT = Environment.ProcessorCount;
                    int RESERVE = CORE_COUNT > 2 ? 2 : (CORE_COUNT == 2 ? 1 : 0);
                    NUM_PROC = CORE_COUNT - RESERVE;
                }

                Scheduler.Setup.ProcessorArray = new Processor[NUM_PROC];
                Scheduler.Setup.ProcessorCount = NUM_PROC;
                for (int i = 0; i < Scheduler.Setup.ProcessorCount; ++i)
                {
                    Scheduler.Setup.ProcessorArray[i] = new Processor(i);
                }
                Scheduler.SetupExists = true;
                Scheduler.Setup.JobQueue = new JobQueue();
            }
        }



        /// <summary>
        /// Fails after shutdown or when there are no processors. Each accepted job starts at most
        /// one more processor, so with 6 processors the first 6 accepted jobs each start one
        /// thread, and later jobs are only enqueued.
        /// </summary>
        internal static LaunchStatus Process(Job addJob)
        {
            LaunchStatus ret;
            lock (Scheduler.Locks.SchedulerState)
            {
                if (Scheduler.SchedulerExit)
                {
                    ret = LaunchStatus.Failure;
                }
                else if (Scheduler.Setup.ProcessorCount == 0)
                {
                    ret = LaunchStatus.Failure;
                }
                else
                {
                    if (Scheduler.Setup.JobQueue.Enqueue(addJob))
                    {
                        if (Scheduler.Setup.ActivatedProcessorCount < Scheduler.Setup.ProcessorCount)
                        {
                            // Processors are started in index order, and the counter only grows.
                            Scheduler.Setup.ProcessorArray[Scheduler.Setup.ActivatedProcessorCount++].Start(Scheduler.Setup.JobQueue);
                        }
                        ret = LaunchStatus.Started;
                    }
                    else
                    {
                        ret = LaunchStatus.Failure;
                    }
                }
            }
            return ret;
        }

        public struct Sample
        {
            public Processor.Sample[] ProcessorSamples;
            public JobQueue.Sample JobQueueSample;
            public bool SETUP;
            public bool SHUTDOWN;
        }

        /// <summary>
        /// Returns an empty sample without touching Setup when it has never been built, so sampling
        /// does not trigger setup; entries nulled by Shutdown leave default samples.
        /// </summary>
        public static Sample TakeSample()
        {
            lock (Scheduler.Locks.SchedulerState)
            {
                Sample sample = new Sample();
                if (!SetupExists)
                {
                    return new Sample();
                }

                sample.SETUP = true;
                sample.SHUTDOWN = Scheduler.SchedulerExit;
                sample.ProcessorSamples = new Processor.Sample[Scheduler.Setup.ProcessorCount];
                for (int i = 0; i < Scheduler.Setup.ProcessorCount; ++i)
                {
                    if (Scheduler.Setup.ProcessorArray[i] != null)
                    {
                        sample.ProcessorSamples[i] = Scheduler.Setup.ProcessorArray[i].TakeSample();
                    }
                }

                sample.JobQueueSample = Scheduler.Setup.JobQueue.TAKE_SAMPLE();
                return sample;
            }
        }

        /// <summary>
        /// Only the first call goes on. The queue is aborted before any processor is shut down so
        /// the workers' Dequeue loops can end, and each processor entry is nulled even if its
        /// Shutdown throws.
        /// </summary>
        internal static void Shutdown()
        {
            lock (Scheduler.Locks.SchedulerState)
            {
                if (Scheduler.SchedulerExit)
                {
                    return;
                }
                Scheduler.SchedulerExit = true;
            }

            // Skips Setup when it was never built; touching it now would run its constructor,
            // which throws because the exit flag is already set.
            if (Scheduler.SetupExists)
            {
                Scheduler.Setup.JobQueue.Abort();
                for (int i = 0; i < Scheduler.Setup.ProcessorCount; ++i)
                {
                    try
                    {
                        Scheduler.Setup.ProcessorArray[i].Shutdown();
                    }
                    finally
                    {
                        Scheduler.Setup.ProcessorArray[i] = null;
                    }
                }
            }
        }
    }
}
