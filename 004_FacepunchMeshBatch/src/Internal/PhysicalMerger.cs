/*
 * Keeps a doubly linked list of material and output pairs, each stamped with a version, to find,
 * replace and drop physical outputs per material. Removed nodes go onto a static recycler stack
 * shared by every merger and chained through Prev, and Insert reuses them before allocating. New
 * and replaced entries take CurrentVersion. Stamping the wanted entries with a newer version and
 * then calling Remove with an older one drops every entry that was not restamped.
 */
namespace Facepunch.MeshBatch.Internal
{
    using Facepunch.MeshBatch.Runtime;
    using System;

    internal sealed class PhysicalMerger
    {
        /// <summary>
        /// Static, so every merger shares it. Dump is the top node and Size the count; nodes are
        /// chained through Prev.Value, and the bottom node has Prev.Exists false.
        /// </summary>
        private static class Recycler
        {
            public static PhysicalMergePair Dump;
            public static int Size;
        }

        [NonSerialized]
        public int Count;
        [NonSerialized]
        public PhysicalMergePair First;
        [NonSerialized]
        public PhysicalMergePair Last;
        public PhysicalMerger() { }

        public void Insert
            (PhysicalMergeMaterial material,
            PhysicalMergeOutput output)
        {
            PhysicalMergePair CURRENT;
            // Pops the top node and resets its Prev, so the stack link does not become a list
            // link.
            if (Recycler.Size > 0)
            {
                CURRENT = Recycler.Dump;
                if ((Recycler.Size -= 1) == 0)
                {
                    Recycler.Dump = null;
                }
                else
                {
                    Recycler.Dump = CURRENT.Prev.Value;
                }
                CURRENT.Prev = default(PhysicalMergePairIterator);
            }
            else
            {
                CURRENT = new PhysicalMergePair();
            }

            // Count rises first, so 1 means the list was empty. A reused node's Next is already
            // default, because DeleteIter and Clear reset it before recycling.
            if ((this.Count += 1) == 1)
            {
                this.First = this.Last = CURRENT;
            }
            else
            {
                CURRENT.Prev.Exists = true;
                CURRENT.Prev.Value = this.Last;
                this.Last.Next.Exists = true;
                this.Last.Next.Value = CURRENT;
                this.Last = CURRENT;
            }
            CURRENT.PhysicalMergeMaterial = material;
            CURRENT.PhysicalMergeOutput = output;
            CURRENT.CurrentVersion = this.CurrentVersion;
        }

        /// <summary>
        /// The version given to pairs when they are inserted or replaced.
        /// </summary>
        [NonSerialized]
        public uint CurrentVersion;

        /// <summary>
        /// Restamps every pair and then the merger itself.
        /// </summary>
        public void UpdateVersion(uint VERSION_NUMBER)
        {
            var ITER = new PhysicalMergePairIterator
            {
                Value = this.First,
                Exists = this.Count > 0
            };

            while (ITER.Exists)
            {
                PhysicalMergePair current = ITER.Value;
                ITER = current.Next;
                current.CurrentVersion = VERSION_NUMBER;
            }
            this.CurrentVersion = VERSION_NUMBER;
        }

        /// <summary>
        /// Restamps only pairs whose material matches; with self set, the merger's own version
        /// changes on the first match only, so it stays unchanged when nothing matches.
        /// </summary>
        public void UpdateVersion(MeshBatchPhysicMaterial forThoseWithMaterial, uint VERSION_NUMBER, bool self)
        {
            var ITER = new PhysicalMergePairIterator
            {
                Value = this.First,
                Exists = this.Count > 0
            };

            while (ITER.Exists)
            {
                PhysicalMergePair current = ITER.Value;
                ITER = current.Next;
                if (current.PhysicalMergeMaterial.Reference == forThoseWithMaterial)
                {
                    current.CurrentVersion = VERSION_NUMBER;
                    if (self)
                    {
                        this.CurrentVersion = VERSION_NUMBER;
                        self = false;
                    }
                }
            }
        }

        /// <summary>
        /// ITER is the node itself, passed by ref. Delete destroys its output first. The node is
        /// then unlinked for four cases: in the middle, at the tail, at the head, or alone. Finally
        /// it is pushed onto the recycler, with Prev pointing at the old top. Setting it to null
        /// clears only the caller's variable.
        /// </summary>
        private void DeleteIter(ref PhysicalMergePair ITER)
        {
            ITER.Delete();
            if (ITER.Prev.Exists)
            {
                ITER.Prev.Value.Next = ITER.Next;

                if (!ITER.Next.Exists)
                {
                    this.Last = ITER.Prev.Value;
                }
                else
                {
                    ITER.Next.Value.Prev = ITER.Prev;
                }
            }
            else if (ITER.Next.Exists)
            {
                this.First = ITER.Next.Value;
                ITER.Next.Value.Prev = default(PhysicalMergePairIterator);
            }
            else
            {
                this.First = this.Last = null;
            }
            ITER.Next = default(PhysicalMergePairIterator);
            ITER.Prev.Exists = Recycler.Size > 0;
            ITER.Prev.Value = Recycler.Dump;
            Recycler.Dump = ITER;
            Recycler.Size += 1;
            this.Count -= 1;
            ITER = null;
        }

        public void Remove(MeshBatchPhysicMaterial allWithMaterial)
        {
            var ITER = new PhysicalMergePairIterator
            {
                Value = this.First,
                Exists = this.Count > 0
            };

            while (ITER.Exists)
            {
                PhysicalMergePair current = ITER.Value;
                // Advances before deleting, because DeleteIter resets the node's Next.
                ITER = current.Next;
                if (current.PhysicalMergeMaterial.Reference == allWithMaterial)
                {
                    this.DeleteIter(ref current);
                }
            }
        }

        public void IncrementVersion()
        {
            this.CurrentVersion += 1;
        }

        /// <summary>
        /// With pairs at versions 3, 4 and 5, Remove(4) drops the first two and keeps 5.
        /// </summary>
        public void Remove(uint BELOW_OR_AT_VERSION)
        {
            var ITER = new PhysicalMergePairIterator
            {
                Value = this.First,
                Exists = this.Count > 0
            };

            while (ITER.Exists)
            {
                PhysicalMergePair current = ITER.Value;
                ITER = current.Next;

                if (current.CurrentVersion <= BELOW_OR_AT_VERSION)
                {
                    this.DeleteIter(ref current);
                }
            }
        }

        /// <summary>
        /// Only the first matching pair is updated: its old output is destroyed, the new one is
        /// stored and it is restamped. With no match, a new pair is appended.
        /// </summary>
        public void ReplaceOrInsert(MeshBatchPhysicMaterial material, PhysicalMergeOutput output)
        {
            var ITER = new PhysicalMergePairIterator
            {
                Value = this.First,
                Exists = this.Count > 0
            };

            while (ITER.Exists)
            {
                PhysicalMergePair current = ITER.Value;
                ITER = current.Next;

                if (current.PhysicalMergeMaterial.Reference == material)
                {
                    current.PhysicalMergeOutput.Delete();
                    current.PhysicalMergeOutput = output;
                    current.CurrentVersion = this.CurrentVersion;
                    return;
                }
            }
            this.Insert(PhysicalMergeMaterial.Create(material), output);
        }

        /// <summary>
        /// Walks back from Last, clearing each Next and deleting each pair while keeping its Prev,
        /// so the list itself becomes a recycler chain. A, B, C with an empty recycler leaves Dump
        /// at C, C.Prev at B, B.Prev at A, A.Prev.Exists false and Size 3.
        /// </summary>
        public void Clear()
        {
            var ITER = new PhysicalMergePairIterator
            {
                Value = this.Last,
                Exists = this.Count > 0
            };

            if (ITER.Exists)
            {
                do
                {
                    PhysicalMergePair current = ITER.Value;
                    ITER = current.Prev;
                    current.Next = default(PhysicalMergePairIterator);
                    current.Delete();
                }
                while (ITER.Exists);
                this.First.Prev.Exists = Recycler.Size > 0;
                this.First.Prev.Value = Recycler.Dump;
                Recycler.Dump = this.Last;
                Recycler.Size += this.Count;
                this.Count = 0;
                this.Last = this.First = null;
            }
        }

        /// <summary>
        /// Finds the pair whose output array holds OUTPUT. That output is cleared before
        /// DeleteIter, so its Delete meets null Data and destroys nothing. Returns false when no
        /// pair holds OUTPUT.
        /// </summary>
        internal bool RemoveOutputSilently(MeshBatchPhysicalOutput OUTPUT)
        {
            var ITER = new PhysicalMergePairIterator
            {
                Value = this.First,
                Exists = this.Count > 0
            };

            while (ITER.Exists)
            {
                if (ITER.Value.PhysicalMergeOutput.Data != null)
                {
                    for (int i = 0; i < ITER.Value.PhysicalMergeOutput.Data.Length; i++)
                    {
                        if (ITER.Value.PhysicalMergeOutput.Data[i] == OUTPUT)
                        {
                            PhysicalMergePair RESULT = ITER.Value;
                            RESULT.PhysicalMergeOutput = default(PhysicalMergeOutput);
                            DeleteIter(ref RESULT);
                            return true;
                        }
                    }
                }
                ITER = ITER.Value.Next;
            }
            return false;
        }
    }
}
