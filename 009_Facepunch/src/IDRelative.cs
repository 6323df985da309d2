/// <summary>
/// Base for ID components tied to an IDMain: the kind checks are constants, and GetLocal, GetRemote
/// and GetRelative forward to idMain, giving null when it is unset.
/// </summary>
public abstract class IDRelative : IDBase, Facepunch.ID.IIdentifiableSelfRelative
{
    [PrefetchComponent]
    public IDMain idMain;

    public bool isIDRelative { get { return true; } }
    public bool isIDMain { get { return false; } }
    /// <summary>
    /// Reads idMain without a check, so it requires idMain to be assigned.
    /// </summary>
    public IDFlags idFlags { get { return idMain.idFlags; } }

    internal IDRelative(IDKind kind)
        : base(kind)
    { }

    public TLocal GetLocal<TLocal>()
        where TLocal : IDLocal
    {
        return idMain ? idMain.GetLocal<TLocal>() : default(TLocal);
    }

    public TRemote GetRemote<TRemote>()
        where TRemote : IDRemote
    {
        return idMain ? idMain.GetRemote<TRemote>() : default(TRemote);
    }

    public TRelative GetRelative<TRelative>()
        where TRelative : IDRelative
    {
        return idMain ? idMain.GetRelative<TRelative>() : default(TRelative);
    }
}
