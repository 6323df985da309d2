/*
 * Keeps a singly linked list of jobs threaded through each job's Next field, with First, Last and
 * the Remaining count. Queue appends a job unless its InList flag is already set. AsyncFinishNext
 * polls jobs for completion: it tries the head first, then uses Iter to resume a walk over the
 * rest across calls, and unlinks and returns the first finished job it meets. Abort empties the
 * list at once and then aborts every job that was in it.
 */
namespace Facepunch.MeshBatch.Internal
{
    using System;
    using System.Collections.Generic;

    internal struct JobList
    {
        /// <summary>
        /// Number of linked jobs; when it is zero, First and Last are not read and may still
        /// reference old jobs.
        /// </summary>
        [NonSerialized]
        public int Remaining;
        [NonSerialized]
        private Job First;
        [NonSerialized]
        private Job Last;
        [NonSerialized]
        private JobListIterator Iter;

        public void Queue(Job job)
        {
            // A job whose InList flag is set is ignored, so it cannot be linked twice into a
            // cycle.
            if (job.InList)
            {
                return;
            }

            if (this.Remaining == 0)
            {
                this.First = this.Last = job;
                this.Remaining = 1;
            }
            else
            {
                this.Last.Next = job;
                this.Last = job;
                this.Remaining++;
            }
            job.InList = true;
        }

        public List<Job> Abort(bool TEST_COMPLETE)
        {
            Job CURRENT = this.First;
            int REMAINING = this.Remaining;
            // The list is reset before any job is visited, so the loops below follow exactly
            // REMAINING links from the saved head rather than stopping on a null Next.
            this = default(JobList);
            // With TEST_COMPLETE, this returns the jobs whose AbortWhereUnsuccessfullyCompleted
            // returned false, or null if there are none; otherwise it aborts every job and returns
            // null.
            if (TEST_COMPLETE)
            {
                List<Job> faults = null;
                for (int i = 0; i < REMAINING; i++)
                {
                    Job job = CURRENT;
                    CURRENT = job.Next;
                    // Each job is unlinked and its flag cleared before its abort call, so it can
                    // be queued again afterwards.
                    job.Next = null;
                    job.InList = false;
                    if (!job.AbortWhereUnsuccessfullyCompleted())
                    {
                        (faults ?? (faults = new List<Job>())).Add(job);
                    }
                }

                return faults;
            }
            else
            {
                for (int i = 0; i < REMAINING; i++)
                {
                    Job job = CURRENT;
                    CURRENT = job.Next;
                    job.Next = null;
                    job.InList = false;
                    job.Abort();
                }

                return null;
            }
        }

        public JobListOrder AsyncFinishNext(bool deleteBuffers, out Job CURRENT, out Result[] RESULTS)
        {
            if (this.Remaining == 0)
            {
                CURRENT = null;
                RESULTS = null;
                return JobListOrder.NoJobs;
            }

            JobListOrder RESULT;
            ResultCode RESULT_CODE;
            // When no walk is in progress, the head is polled first; if it has finished, it is
            // removed in constant time.
            if (!this.Iter.Running)
            {
                RESULT_CODE = this.First.AsyncFinish(deleteBuffers, out RESULTS);
                // A result code without State_Pending counts as finished; its low byte is returned
                // as the order, with Advance_End added when the list becomes empty.
                if ((RESULT_CODE & ResultCode.State_Pending) == 0)
                {
                    CURRENT = this.First;
                    this.First = this.First.Next;
                    if ((this.Remaining -= 1) == 0)
                    {
                        this = default(JobList);
                        RESULT = (JobListOrder)RESULT_CODE | JobListOrder.Advance_End;
                    }
                    else
                    {
                        RESULT = (JobListOrder)((byte)RESULT_CODE);
                    }
                    CURRENT.Next = null;
                    CURRENT.InList = false;
                    return RESULT;
                }

                // The head is still pending, so a walk starts with Prev at the head and Pos at
                // zero, the head's index.
                this.Iter.Prev = this.First;
                this.Iter.Next = this.First.Next;
                this.Iter.Running = true;
            }

            while (true)
            {
                CURRENT = this.Iter.Next;
                // Pos is the index of CURRENT. Reaching Remaining means every job was polled this
                // round, so the walk resets and the next call starts again at the head. With 3
                // jobs, the jobs at 1 and 2 are polled, then Pos 3 ends the round.
                if ((this.Iter.Pos += 1) == this.Remaining)
                {
                    this.Iter = default(JobListIterator);
                    RESULTS = null;
                    return JobListOrder.IncompleteWait;
                }
                this.Iter.Next = CURRENT.Next;
                RESULT_CODE = CURRENT.AsyncFinish(deleteBuffers, out RESULTS);
                if ((RESULT_CODE & ResultCode.State_Pending) == 0)
                {
                    // Unlinks CURRENT after Prev; if it was the tail, Prev becomes the new tail.
                    this.Iter.Prev.Next = CURRENT.Next;
                    if (this.Last == CURRENT)
                    {
                        this.Last = this.Iter.Prev;
                    }
                    // If Pos equals the new count, the removed job was the last one, and the walk
                    // ends with Advance_Wait. Otherwise Pos steps back so the next increment lands
                    // on the job that followed. With 3 jobs and job 1 finished, Remaining becomes
                    // 2 and Pos 0; the next call polls the old job 2 at Pos 1.
                    if ((this.Remaining -= 1) == this.Iter.Pos)
                    {
                        this.Iter = default(JobListIterator);
                        RESULT = (JobListOrder)RESULT_CODE | JobListOrder.Advance_Wait;
                    }
                    else
                    {
                        --this.Iter.Pos;
                        RESULT = (JobListOrder)((byte)RESULT_CODE);
                    }
                    break;
                }

                this.Iter.Prev = CURRENT;
            }
            // The returned job is detached so it can be queued again.
            CURRENT.Next = null;
            CURRENT.InList = false;
            return RESULT;
        }

        public override string ToString()
        {
            return "\"JobList\"";
        }
    }
}
