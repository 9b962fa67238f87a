/*
 * Puts every LOD object into one cluster that is created with the manager. That cluster starts
 * visible at distance zero, and its PrePrioritize leaves those values alone, so it is never culled
 * or ranked by position. The other calls pass straight to that cluster or do nothing.
 */
using UnityEngine;
using System;
using DigitalOpus.MB.Core;

namespace DigitalOpus.MB.Lod
{
	public class LODClusterManagerSimple : LODClusterManager
	{
		public class Cluster : ClusterBase {

			public Cluster(MB2_MeshBaker meshBaker, LODClusterManager manager) : base(meshBaker, manager)
			{
				isVisible = true;
				distSquaredToPlayer = 0;
			}

			public override void PrePrioritize(Plane[][] fustrum, Vector3[] cameraPositions)
			{
				//do nothing
			}
		}

		/// <summary>
		/// Stored and returned by maxVertsInMesh; nothing else here reads it.
		/// </summary>
		private int _maxVertsInMesh;

		[NonSerialized]
		private MB2_LogLevel _LOG_LEVEL = MB2_LogLevel.info;

		public Cluster cluster;
		private MB2_LODManager.BakerPrototype _bakerPrototype;

		public LODClusterManagerSimple(MB2_LODManager.BakerPrototype bp)
		{
			_bakerPrototype = bp;
			cluster = new Cluster(bp.meshBaker, this);
		}

		public MB2_LogLevel LOG_LEVEL
		{
			get { return _LOG_LEVEL; }
			set { _LOG_LEVEL = value; }
		}

		public int maxVertsInMesh
		{
			get { return _maxVertsInMesh; }
			set { _maxVertsInMesh = value; }
		}

		public MB2_LODManager.BakerPrototype GetBakerPrototype()
		{
			return _bakerPrototype;
		}

		public void Destroy()
		{
			cluster.Destroy();
		}


		/// <summary>
		/// Ignores lod and returns the one shared cluster.
		/// </summary>
		public LODCluster GetClusterFor(MB2_LOD lod)
		{
			return cluster;
		}

		public void PrePrioritize(Camera c, Vector3 playerPos)
		{
			//do nothing.
		}


		/// <summary>
		/// No-op, since the single cluster is never removed.
		/// </summary>
		public void RemoveCluster(Bounds c)
		{

		}

		public void Clear()
		{
			cluster.Clear();
		}

		public void DrawGizmos()
		{
			//do nothing
		}

		public void CheckIntegrity()
		{

		}
		
		public void UpdateSkinnedMeshApproximateBounds()
		{
			cluster.UpdateSkinnedMeshApproximateBounds();
		}
	}
}
