/*
 * Also runs in edit mode; on Start it caches the MeshFilter and its shared mesh, and the Inspector
 * limits _quality to 0–1.
 */
using UnityEngine;

[ExecuteInEditMode]
public class OptimizeMesh : MonoBehaviour
{
    MeshFilter _meshFilter;
    Mesh _mesh;

    void Start()
    {
        _meshFilter = GetComponent<MeshFilter>();
        _mesh = _meshFilter.sharedMesh;
    }

    [Range(0, 1)]
    [SerializeField] private float _quality = 0.5f;
}
