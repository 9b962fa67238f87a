// Stand-in for Mesh Baker's LOD part (MB2_LODManager, MB2_LOD, MB2_MeshBaker, LODCluster, LODClusterManager, ClusterBase, MB2_Log, MB2_LogLevel): the base types src's cluster managers build on; nothing is drawn here, so nothing is baked.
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
