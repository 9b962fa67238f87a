/*
 * Splits the world into cubic cells of side _gridSize and hands each LOD object the cell cluster
 * that holds its position, creating a cell the first time an object lands in it. Each cluster
 * bakes through the mesh baker of the shared baker prototype. Before prioritizing, a cluster
 * records whether any camera frustum sees its box and its squared distance to the nearest camera.
 * Removed clusters are cleared and parked in a recycle list, and GetFreshCluster reuses those
 * before building new ones. Objects are expected to stay in the cell they were first assigned to.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using DigitalOpus.MB.Core;

namespace DigitalOpus.MB.Lod
{
	[System.Serializable]
	public class LODClusterManagerGrid : LODClusterManager
	{
		/// <summary>
		/// A cluster for one grid cell; its bounds decide membership, visibility and distance.
		/// </summary>
		public class Cluster : ClusterBase {
			public Bounds bounds;

			public Cluster(Bounds b, MB2_MeshBaker meshBaker, LODClusterManagerGrid c) : base(meshBaker, c)
			{
				bounds = b;
			}

			/// <summary>
			/// Sets isVisible if the box passes TestPlanesAABB for at least one plane set. Sets
			/// distSquaredToPlayer to the smallest squared distance from any camera position to the
			/// box center; with no cameras it stays positive infinity.
			/// </summary>
			public override void PrePrioritize(Plane[][] fustrum, Vector3[] cameraPositions)
			{
				isVisible = false;
				for (int j = 0; j < fustrum.Length; j++)
				{
					if (GeometryUtility.TestPlanesAABB(fustrum[j], bounds))
					{
						isVisible = true;
						break;
					}
				}
	
				distSquaredToPlayer = float.PositiveInfinity;
				for (int j = 0; j < cameraPositions.Length; j++)
				{
					float dist = (cameraPositions[j] - bounds.center).sqrMagnitude;
					if (distSquaredToPlayer > dist) distSquaredToPlayer = dist;
				}
			}

			public override void AddGameObjectToAddQueue(MB2_LOD toAdd, MB2_LODManager.ChangeType changeType, bool immediate = false)
			{
				// The check uses the current position, and an object outside the cell is still
				// queued; the only effect is a logged error.
				if (!bounds.Contains(toAdd.transform.position))
				{
					Debug.LogError("Object " + toAdd + " at position " + toAdd.transform.position + " has moved outside cluster bounds " + bounds + ". Grid Cluster Combiner does not support objects move outside the cluster bounds after they have been assigned to a cluster.");
				}
				base.AddGameObjectToAddQueue(toAdd, changeType, immediate);
			}

			public override void AddGameObjectToUpdateQueue(MB2_LOD toUpdate, MB2_LODManager.ChangeType changeType, bool immediate = false)
			{
				if (!bounds.Contains(toUpdate.transform.position))
				{
					Debug.LogError("Object " + toUpdate + " at position " + toUpdate.transform.position + " has moved outside cluster bounds " + bounds + ". Grid Cluster Combiner does not support objects move outside the cluster bounds after they have been assigned to a cluster.");
				}
				base.AddGameObjectToUpdateQueue(toUpdate, changeType, immediate);
			}

		}

		/// <summary>
		/// Edge length of each cubic cell in world units.
		/// </summary>
		public int _gridSize = 250;
		public List<Cluster> clusters = new List<Cluster>();
		/// <summary>
		/// Clusters taken out by RemoveCluster, already cleared and waiting for GetFreshCluster to
		/// reuse them.
		/// </summary>
		List<Cluster> recycledClusters = new List<Cluster>();
		/// <summary>
		/// Counter given to each new or reused cluster as its frameCheckOffset, so successive
		/// clusters get 0, 1, 2 and so on.
		/// </summary>
		private int nextFrameCheckOffset;

		private MB2_LODManager.BakerPrototype _bakerPrototype;
		private MB2_LogLevel _LOG_LEVEL = MB2_LogLevel.info;

		public LODClusterManagerGrid(MB2_LODManager.BakerPrototype bp)
		{
			_bakerPrototype = bp;
		}

		public MB2_LogLevel LOG_LEVEL
		{
			get { return _LOG_LEVEL; }
			set { _LOG_LEVEL = value; }
		}

		public int gridSize
		{
			get { return _gridSize; }
			set { 
				// Existing cells were laid out with the old size, so new cells would not line up
				// with them; the change is refused and logged.
				if (clusters.Count > 0) {
					MB2_Log.Log(MB2_LogLevel.error, "Can't change the gridSize once clusters exist.", LOG_LEVEL);
				} else {
					_gridSize = value;
				}
			}
		}

		public MB2_LODManager.BakerPrototype GetBakerPrototype()
		{
			return _bakerPrototype;
		}

		public void UpdateSkinnedMeshApproximateBounds()
		{
			Debug.LogError("Grid clusters cannot be used for skinned meshes");
		}

		public void Destroy()
		{
			for (int i = clusters.Count - 1; i >= 0; i--) {
				clusters[i].Destroy();				
			}
			clusters.Clear();
			recycledClusters.Clear();
		}

		public LODCluster GetClusterFor(MB2_LOD lod)
		{
			Vector3 pos = lod.transform.position;
			Cluster cluster = GetClusterContaining(pos);
			if (cluster == null) {
				// Rounds each axis to the nearest multiple of _gridSize. For example, with size
				// 250 the position (130, 10, -380) gives center (250, 0, -500) and a box from
				// (125, -125, -625) to (375, 125, -375).
				Vector3 center = new Vector3((float)_gridSize * (Mathf.Round(pos.x / (float)_gridSize)), (float)_gridSize * (Mathf.Round(pos.y / (float)_gridSize)), (float)_gridSize * (Mathf.Round(pos.z/(float)_gridSize)));
				cluster = GetFreshCluster(new Bounds(center, new Vector3(_gridSize,_gridSize,_gridSize)));
				clusters.Add(cluster);
				MB2_Log.Log(MB2_LogLevel.debug, "Created new Cluster " + cluster.bounds, LOG_LEVEL);
			}
			return cluster;
		}

		/// <summary>
		/// Linear scan that returns the first cluster whose box contains v, or null.
		/// </summary>
		Cluster GetClusterContaining(Vector3 v)
		{
			for (int i = 0; i < clusters.Count; i++) {
				if (clusters[i].bounds.Contains(v)) {
					return clusters[i];
				}
			}
			return null;
		}

		Cluster GetClusterIntersecting(Bounds b)
		{
			for (int i = 0; i < clusters.Count; i++) {
				if (clusters[i].bounds.Intersects(b)) {
					return clusters[i];
				}
			}
			return null;
		}	

		public void RemoveCluster(Bounds b)
		{
			// Only the first cluster whose box intersects b is removed, even if b touches several
			// cells.
			Cluster cluster = GetClusterIntersecting(b);
			if (cluster != null) {
				clusters.Remove(cluster);
				RecycleCluster(cluster);
			}
		}

		/// <summary>
		/// Clears and drops every active cluster without adding it to the recycle list, so later
		/// cells are built new unless RemoveCluster has filled that list.
		/// </summary>
		public void Clear()
		{
			for (int i = clusters.Count - 1; i >= 0; i--) {
				clusters[i].Clear();
				clusters.RemoveAt(i);
			}
		}

		void RecycleCluster(Cluster c)
		{
			if (c == null) return;
			MB2_Log.Log(MB2_LogLevel.debug, "LODClusterManagerGrid.RecycleCluster", LOG_LEVEL);
			c.Clear();
			// The check keeps one cluster from being queued twice, which would let GetFreshCluster
			// give the same object to two cells.
			if (!recycledClusters.Contains(c)) {
				recycledClusters.Add(c);
			}
		}

		Cluster GetFreshCluster(Bounds b)
		{
			Cluster c = null;
			if (recycledClusters.Count > 0) {				
				// Takes from the end so RemoveAt shifts nothing; a reused cluster keeps its baker
				// and gets only new bounds.
				c = recycledClusters[recycledClusters.Count-1];
				recycledClusters.RemoveAt(recycledClusters.Count - 1);
				c.bounds = b;
			} else {
				 c = new Cluster(b, _bakerPrototype.meshBaker, this);
			}
			c.frameCheckOffset = nextFrameCheckOffset++;
			return c;
		}

		public void DrawGizmos()
		{
			for (int i = 0; i < clusters.Count; i++) {
				Gizmos.DrawWireCube(clusters[i].bounds.center,clusters[i].bounds.size);
			}
		}

		public void CheckIntegrity ()
		{
			for (int i = 0; i < clusters.Count; i++) {
				clusters[i].CheckIntegrity();
			}
			// Recycled clusters are checked too, since GetFreshCluster can hand them back out.
			for (int i = 0; i < recycledClusters.Count; i++) {
				recycledClusters[i].CheckIntegrity();
			}
		}
	}
}
