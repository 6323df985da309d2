/*
 * Describes one merge: the output vertex and index totals, which channels to produce, the
 * topology, the mode and the source instances. It only allocates a matching MeshBuffer and formats
 * itself; Job does the merging.
 */
using UnityEngine;

namespace Facepunch.MeshBatch.Internal
{
	internal struct Batch
	{
		public readonly int VertexCount;
		public readonly int IndexCount;
		public readonly VertexFlags VertexFlags;
		public readonly Topology Topology;
		public readonly BatchMode BatchMode;
		public readonly int MeshInstanceCount;
		public readonly MeshInstance[] MeshInstanceArray;
		internal Batch(int VERTEX_COUNT, int INDEX_COUNT, VertexFlags VERTEX_FLAGS, Topology TOPOLOGY, BatchMode BATCH_MODE, int MESH_INSTANCE_COUNT, MeshInstance[] MESH_INSTANCE_ARRAY)
		{
			VertexCount = VERTEX_COUNT;
			IndexCount = INDEX_COUNT;
			VertexFlags = VERTEX_FLAGS;
			Topology = TOPOLOGY;
			BatchMode = BATCH_MODE;
			MeshInstanceCount = MESH_INSTANCE_COUNT;
			MeshInstanceArray = MESH_INSTANCE_ARRAY;
		}
		internal MeshBuffer AllocMeshBuffer()
		{
			// Physical batches always get a Texcoord channel, because Job writes each instance's
			// PhysicsTexcoord there whatever VertexFlags asked for.
			return new MeshBuffer(VertexCount, IndexCount, BatchMode == BatchMode.Physical ? VertexFlags | VertexFlags.Texcoord : VertexFlags, Topology);
		}
		public override string ToString()
		{
			// Braces are doubled to escape them in string.Format, giving a compact JSON-style
			// object.
			return string.Format("{{\"Mode\":\"{0}\",\"Size\":{{\"Vert\":{1},\"Indi\":{2},\"Inst\":{3}}},\"Top\":\"{4}\",\"VFlg\":\"{5}\"}}", BatchMode, VertexCount, IndexCount, MeshInstanceCount, Topology, VertexFlags);
		}
	}
}
