/*
 * Holds the resumable position of a JobList walk between AsyncFinishNext calls: the next job, the
 * job before it, its index and whether a walk is underway.
 */
namespace Facepunch.MeshBatch.Internal
{
    using System;

    internal struct JobListIterator
    {
        [NonSerialized]
        public Job Next;
        [NonSerialized]
        public Job Prev;
        [NonSerialized]
        public int Pos;
        [NonSerialized]
        public bool Running;

        public override string ToString()
        {
            return $"{{\"Run\":{(this.Running ? "true" : "false")},\"Pos\":{this.Pos}}}";
        }
    }
}
