using System;

namespace Facepunch.Sky
{
    /// <summary>
    /// A mod control helper for interpolating control flags
    /// </summary>
    public sealed partial class ModInterpolator
    {
        /// <summary>
        /// Target to interpolate toward
        /// </summary>
        public Mod target;

        /// <summary>
        /// Current mod
        /// </summary>
        public Mod current;

        /// <summary>
        /// Current interpolated flags
        /// </summary>
        public ModFlags interpolating;

        /// <summary>
        /// Current control flags
        /// </summary>
        public ModFlags controlling;

        /// <summary>
        /// Current array of samplers
        /// </summary>
        private Sampler[] array;

        /// <summary>
        /// Current number of samplers
        /// </summary>
        private int size;

        private int maxImportance;

        #region Array Helpers

        /// <summary>
        /// Grows the sampling array when needed and returns the new index
        /// </summary>
        private int Grow()
        {
            // The first call allocates four slots, each tagged with its own position as
            // indexIndex.
            if (this.size == 0 && (this.array == null || this.array.Length == 0))
            {
                this.array = new Sampler[4];

                for (int i = 0; i < 4; i++)
                {
                    this.array[i].indexIndex = i;
                }
            }
            else if (this.size + 1 == this.array.Length)
            {
                // Resize happens while one slot is still free, so the last slot is never filled.
                // For example, with Length 4 and size 3 the array grows to 8.
                Array.Resize(ref array, this.size + 4 + 1);

                // This starts at size, so the still-free slot at size is renumbered along with the
                // four new slots.
                for (int i = this.size; i < this.size + 4 + 1; i++)
                {
                    this.array[i].indexIndex = i;
                }
            }

            return this.size++;
        }

        /// <summary>
        /// Removes the sampler at the given index, shifting later samplers down
        /// </summary>
        private void Remove(int index)
        {
            int removedIndexIndex = this.array[index].indexIndex;

            while (++index < this.size)
            {
                // Whole structs move down, so each sampler keeps its indexIndex rather than taking
                // its new position.
                this.array[index - 1] = this.array[index];
            }

            this.array[--this.size] = new Sampler();
            // The removed sampler's indexIndex goes to the cleared last slot, so no indexIndex
            // value is lost.
            this.array[this.size].indexIndex = removedIndexIndex;
        }

        #endregion
    }
}
