using UnityEngine;

/// <summary>
/// A remote identity that stands for one body part of its main.
/// </summary>
public class IDRemoteBodyPart : IDRemote
{
	public BodyPart bodyPart;
}
