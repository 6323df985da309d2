/// <summary>
/// Packs a body part's classification into one int: bit 0 defined, bit 1 bone, bit 2 sided, bit 3
/// right, bits 8-14 the parent and bits 16-22 the part itself.
/// </summary>
public struct BodyPartInfo
{
	public readonly int flags;

	public bool defined => (flags & 1) == 1;

	public bool bone => (flags & 3) == 3;

	public bool organ => (flags & 3) == 1;

	public bool sided => (flags & 5) == 5;

	public bool left => (flags & 0xD) == 5;

	public bool right => (flags & 0xD) == 13;

	internal BodyPartInfo(BodyPart part)
	{
		if (BodyParts.IsDefined(part))
		{
			if (BodyParts.IsBone(part))
			{
				if (BodyParts.IsSided(part))
				{
					if (BodyParts.IsRight(part))
					{
						flags = 15;
					}
					else
					{
						flags = 7;
					}
				}
				else
				{
					flags = 3;
				}
			}
			else if (BodyParts.IsSided(part))
			{
				if (BodyParts.IsRight(part))
				{
					flags = 13;
				}
				else
				{
					flags = 5;
				}
			}
			else
			{
				flags = 1;
			}
		}
		else
		{
			flags = 0;
		}
		flags |= (((int)part & 0x7F) << 8 | ((int)BodyParts.GetParent(part) & 0x7F)) << 8;
	}

	public BodyPart parent => (BodyPart)((flags >> 8) & 0x7F);

	public BodyPart part => (BodyPart)((flags >> 16) & 0x7F);

	/// <summary>
	/// For a sided part this flips the lowest bit of the part value, e.g. 6 gives 7; an unsided
	/// part returns itself.
	/// </summary>
	public BodyPart other => (BodyPart)(((flags >> 16) & 0x7F) ^ ((flags >> 2) & 1));
}
