/*
 * A thread-shared FIFO of jobs linked through ProcessorNext. Enqueue appends under ModLock and
 * pulses one waiter. Dequeue blocks worker threads until a job arrives or Exit is set, passing the
 * pulse on so other waiters also wake. Abort marks the queue as exiting, aborts each queued job,
 * then waits until workers have drained the queue. TAKE_SAMPLE reads the exit flags under MainLock
 * and the counts under ModLock, so the two halves of a sample come from different moments.
 */
namespace Facepunch.MeshBatch.Internal
{
    using System;
    using System.Threading;

    internal sealed class JobQueue
    {
        [NonSerialized]
        private int Remaining;
        [NonSerialized]
        private Job First;
        [NonSerialized]
        private Job Last;
        [NonSerialized]
        private bool Exiting;
        [NonSerialized]
        private bool Exit;
        /// <summary>
        /// Number of threads inside Monitor.Wait on ModLock; pulses are sent only when this is
        /// positive.
        /// </summary>
        [NonSerialized]
        private int Awaiting;
        [NonSerialized]
        private object ModLock;
        [NonSerialized]
        private object MainLock;

        public Sample TAKE_SAMPLE()
        {
            Sample SAMPLE;
            lock (this.MainLock)
            {
                SAMPLE.Exiting = this.Exiting;
                SAMPLE.Exited = this.Exit;
            }

            lock (this.ModLock)
            {
                SAMPLE.JobsQueued = this.Remaining;
                SAMPLE.AwaitingProcessors = this.Awaiting;
            }

            return SAMPLE;
        }

        internal JobQueue()
        {
            this.ModLock = new object();
            this.MainLock = new object();
        }

        /// <returns>
        /// True if the Job has been added.
        /// False if the Job is already in a Queue, 
        /// False if the queue is exiting or exited.
        /// </returns>
        internal bool Enqueue(Job NEW_JOB)
        {
            bool RESULT;
            lock (this.MainLock)
            {
                // This method only ever sets EnteredQueue, so a job is accepted here at most once,
                // and the flag stays set even when the exiting check below rejects the job.
                if (NEW_JOB.EnteredQueue)
                {
                    return false;
                }
                NEW_JOB.EnteredQueue = true;
            }

            lock (this.ModLock)
            {
                if (this.Exiting)
                {
                    return false;
                }
                NEW_JOB.SetState(JobState.Assigned);
                int remaining;
                // The old count is kept so that zero selects the empty case, where First and Last
                // are overwritten rather than linked to.
                this.Remaining = (remaining = this.Remaining) + 1;
                if (remaining == 0)
                {
                    this.First = this.Last = NEW_JOB;
                }
                else
                {
                    this.Last.ProcessorNext = NEW_JOB;
                    this.Last = NEW_JOB;
                }

                // Wakes one waiting Dequeue; that thread passes the pulse on if more jobs remain.
                if (this.Awaiting > 0)
                {
                    Monitor.Pulse(this.ModLock);
                }

                RESULT = true;
            }
            return RESULT;
        }

        internal bool Dequeue(out Job CURRENT)
        {
            bool RESULT;
            lock (this.ModLock)
            {
                // The loop rechecks after each wake, because another thread may have taken the job
                // or the pulse may come from Abort.
                while (this.Remaining == 0)
                {
                    // Exit only ends the wait once the queue is empty, so jobs still queued are
                    // handed out after Exit is set; the pulse passes the exit on to the next
                    // waiter, including Abort itself.
                    if (this.Exit)
                    {
                        CURRENT = null;
                        if (this.Awaiting > 0)
                        {
                            Monitor.Pulse(this.ModLock);
                        }
                        return false;
                    }

                    this.Awaiting++;
                    // The finally keeps Awaiting correct even if Wait throws.
                    try { Monitor.Wait(this.ModLock); }
                    finally { this.Awaiting--; }
                }

                CURRENT = this.First;
                this.First = CURRENT.ProcessorNext;
                CURRENT.ProcessorNext = null;
                // Pulses when jobs remain so another waiter takes them, or when exiting so that
                // Abort, which waits for Remaining to reach zero, and idle workers wake.
                if ((this.Remaining -= 1) > 0 || this.Exit)
                {
                    if (this.Awaiting > 0)
                    {
                        Monitor.Pulse(this.ModLock);
                    }
                }
                RESULT = true;
            }
            return RESULT;
        }

        /// <returns>
        /// True if the queued jobs were aborted and
        /// the calling thread was blocked until 
        /// all queued up jobs were aborted. 
        /// False if abort has already been called.
        /// </returns>
        internal bool Abort()
        {
            lock (this.ModLock)
            {
                // A second call returns false without waiting.
                if (this.Exit || this.Exiting)
                {
                    return false;
                }
                this.Exiting = true;
                // With nothing queued, Abort counts itself in Awaiting while it waits, so each
                // leaving worker's relay pulse wakes it; the loop ends once no worker is still
                // waiting.
                if (this.Remaining == 0)
                {
                    this.Exit = true;
                    while (this.Awaiting > 0)
                    {
                        this.Awaiting++;
                        Monitor.Pulse(this.ModLock);
                        Monitor.Wait(this.ModLock);
                        this.Awaiting--;
                    }
                }
                else
                {
                    // The aborted jobs stay linked and are still handed out by Dequeue, and Abort
                    // returns only after Dequeue calls have emptied the queue.
                    Job CURRENT = this.First;
                    for (int STOP = this.Remaining, i = 0; i < STOP; i++)
                    {
                        Job JOB = CURRENT;
                        CURRENT = JOB.ProcessorNext;
                        JOB.Abort();
                    }
                    // Set before draining, so the last Dequeue wakes this caller and idle workers
                    // then leave their loop.
                    this.Exit = true;
                    do
                    {
                        if (this.Awaiting > 0)
                        {
                            Monitor.Pulse(this.ModLock);
                        }
                        this.Awaiting++;
                        Monitor.Wait(this.ModLock);
                        this.Awaiting--;
                    }
                    while (this.Remaining > 0);

                }

                return true;
            }
        }

        public override string ToString()
        {
            return "\"Job Queue\"";
        }

        /// <summary>
        /// Point-in-time counts and exit flags returned by TAKE_SAMPLE.
        /// </summary>
        public struct Sample
        {
            public int JobsQueued;
            public int AwaitingProcessors;
            public bool Exiting;
            public bool Exited;
        }
    }
}
