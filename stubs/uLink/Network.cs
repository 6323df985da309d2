// Stand-in for the uLink networking library, which can't be had here: the ids of views, players and groups, message info, and the local peer.
using System;

namespace uLink
{
	public struct NetworkViewID : IEquatable<NetworkViewID>
	{
		public static readonly NetworkViewID unassigned = new NetworkViewID(0);
		public readonly int id;
		public NetworkViewID(int id) { this.id = id; }
		public bool Equals(NetworkViewID other) { return id == other.id; }
		public override bool Equals(object obj) { return obj is NetworkViewID && Equals((NetworkViewID)obj); }
		public override int GetHashCode() { return id; }
		public static bool operator ==(NetworkViewID a, NetworkViewID b) { return a.id == b.id; }
		public static bool operator !=(NetworkViewID a, NetworkViewID b) { return a.id != b.id; }
		public override string ToString() { return id == 0 ? "ViewID unassigned" : "ViewID " + id; }
	}

	public struct NetworkPlayer : IEquatable<NetworkPlayer>
	{
		public static readonly NetworkPlayer unassigned = new NetworkPlayer(-1);
		public static readonly NetworkPlayer server = new NetworkPlayer(0);
		public readonly int id;
		public NetworkPlayer(int id) { this.id = id; }
		public bool Equals(NetworkPlayer other) { return id == other.id; }
		public override bool Equals(object obj) { return obj is NetworkPlayer && Equals((NetworkPlayer)obj); }
		public override int GetHashCode() { return id; }
		public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.id == b.id; }
		public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.id != b.id; }
		public override string ToString() { return id < 0 ? "Player unassigned" : id == 0 ? "Player server" : "Player " + id; }
	}

	public struct NetworkGroup : IEquatable<NetworkGroup>
	{
		public static readonly NetworkGroup unassigned = new NetworkGroup(0);
		public readonly int id;
		public NetworkGroup(int id) { this.id = id; }
		public bool Equals(NetworkGroup other) { return id == other.id; }
		public override bool Equals(object obj) { return obj is NetworkGroup && Equals((NetworkGroup)obj); }
		public override int GetHashCode() { return id; }
		public static bool operator ==(NetworkGroup a, NetworkGroup b) { return a.id == b.id; }
		public static bool operator !=(NetworkGroup a, NetworkGroup b) { return a.id != b.id; }
		public override string ToString() { return id == 0 ? "Group unassigned" : "Group " + id; }
	}

	/// <summary>What a message handler is told about the message; here only the view it came to.</summary>
	public class NetworkMessageInfo
	{
		public readonly NetworkView networkView;
		public NetworkMessageInfo(NetworkView networkView) { this.networkView = networkView; }
	}

	/// <summary>This peer. No sockets: it plays the server unless set otherwise.</summary>
	public static class Network
	{
		/// <summary>
		/// A writable field in this stub, which tests can reassign; in uLink, Network.player is a
		/// read-only property that reflects the peer's connection.
		/// </summary>
		public static NetworkPlayer player = NetworkPlayer.server;
	}
}
