// Stand-in for Mesh Baker's LOD part (MB2_LODManager, MB2_LOD, MB2_MeshBaker, LODCluster, LODClusterManager, ClusterBase, MB2_Log, MB2_LogLevel): the base types src's cluster managers build on; nothing is drawn here, so nothing is baked; the LOD manager only sorts its LOD objects into src's clusters and orders them by distance to the camera.
using System.Collections.Generic;
using UnityEngine;

public enum MB2_LogLevel { error, info, debug }

public static class MB2_Log
{
	// Logs when the message's level is at or below the threshold.
	public static void Log(MB2_LogLevel l, string msg, MB2_LogLevel currentThreshold)
	{
		if (l > currentThreshold)
		{
			return;
		}
		if (l == MB2_LogLevel.error)
		{
			Debug.LogError(msg);
		}
		else
		{
			Debug.Log(msg);
		}
	}
}

public class MB2_LODManager : MonoBehaviour
{
	public class BakerPrototype
	{
		public MB2_MeshBaker meshBaker;
	}

	// src names no value.
	public enum ChangeType { }

	// The scene's cluster manager (one of src's); the MB2_LOD objects under this manager go into its clusters.
	public LODClusterManager clusterManager;

	// The clusters in use, nearest the camera first.
	public List<ClusterBase> clusters = new List<ClusterBase>();

	void Start()
	{
		foreach (MB2_LOD lod in GetComponentsInChildren<MB2_LOD>())
		{
			ClusterBase c = (ClusterBase)clusterManager.GetClusterFor(lod);
			c.AddGameObjectToAddQueue(lod, default(ChangeType));
			if (!clusters.Contains(c)) clusters.Add(c);
		}
	}

	// Every frame each cluster is checked against the main camera (nothing is drawn here, so no frustum
	// planes) and the clusters are ordered by their distance to it.
	void LateUpdate()
	{
		Camera cam = Camera.main;
		if (cam == null) return;
		Plane[][] frustums = { new Plane[0] };
		Vector3[] eyes = { cam.transform.position };
		foreach (ClusterBase c in clusters) c.PrePrioritize(frustums, eyes);
		clusters.Sort((a, b) => a.distSquaredToPlayer.CompareTo(b.distSquaredToPlayer));
	}
}

public class MB2_LOD : MonoBehaviour
{
}

public class MB2_MeshBaker : MonoBehaviour
{
}

public interface LODCluster
{
}

public interface LODClusterManager
{
	LODCluster GetClusterFor(MB2_LOD lod);
}

public class ClusterBase : LODCluster
{
	public bool isVisible;
	public float distSquaredToPlayer;
	public int frameCheckOffset;

	public ClusterBase(MB2_MeshBaker meshBaker, LODClusterManager manager)
	{
	}

	public virtual void PrePrioritize(Plane[][] fustrum, Vector3[] cameraPositions)
	{
	}

	public virtual void AddGameObjectToAddQueue(MB2_LOD toAdd, MB2_LODManager.ChangeType changeType, bool immediate = false)
	{
	}

	public virtual void AddGameObjectToUpdateQueue(MB2_LOD toUpdate, MB2_LODManager.ChangeType changeType, bool immediate = false)
	{
	}

	public void CheckIntegrity()
	{
	}

	public void Clear()
	{
	}

	public void Destroy()
	{
	}

	public void UpdateSkinnedMeshApproximateBounds()
	{
	}
}
