// Stand-in for iTweenPath, the path component of the iTween library (not served by any
// registry): a named list of nodes placed in the scene.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    /// <summary>The nodes of the active path of that name in the scene, or null.</summary>
    public static Vector3[] GetPath(string requestedName) =>
        FindObjectsOfType<iTweenPath>().FirstOrDefault(p => p.pathName == requestedName)?.nodes.ToArray();
}
