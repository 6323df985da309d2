/*
 * Records one use of an animation state: the context using it and the role it fills.
 */
namespace Facepunch.Movement
{
    public sealed class StateSlot
    {
        public StateContext context;
        public Role heading;
    }
}
