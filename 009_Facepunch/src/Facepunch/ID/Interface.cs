namespace Facepunch.ID
{
    /// <summary>
    /// Marks every type that takes part in the identity casts of <see cref="Identifiable"/>.
    /// </summary>
    public interface IIdentifiable { }

    /// <summary>
    /// Marks the ID classes themselves; unlike the interfaces below they hold no identifier, they are it.
    /// </summary>
    public interface IIdentifiableSelf : IIdentifiable { }
    public interface IIdentifiableSelfMain : IIdentifiableSelf { }
    public interface IIdentifiableSelfRelative : IIdentifiableSelf { }
    public interface IIdentifiableSelfLocal : IIdentifiableSelfRelative { }
    public interface IIdentifiableSelfRemote : IIdentifiableSelfRelative { }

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
