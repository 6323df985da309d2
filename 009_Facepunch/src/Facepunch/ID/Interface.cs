namespace Facepunch.ID
{
    /// <summary>
    /// Implemented by types whose identifier is the main ID of an object.
    /// </summary>
    public interface IIdentifiableMain : IIdentifiable
    {
        IDMain identifier { get; }
    }

    /// <summary>
    /// Same pattern for remote IDs; each interface narrows the identifier type.
    /// </summary>
    public interface IIdentifiableRemote : IIdentifiable
    {
        IDRemote identifier { get; }
    }

    public interface IIdentifiableLocal : IIdentifiable
    {
        IDLocal identifier { get; }
    }

    public interface IIdentifiableBase : IIdentifiable
    {
        IDBase identifier { get; }
    }
}
