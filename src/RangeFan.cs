/*
 * Builds a flat fan-shaped mesh from a RangeFanParam, lays it flat, turns it to follow the source
 * object's yaw, shows it, and destroys its own GameObject four seconds later. SetRangeFanParam
 * must be called before CreateMesh, which returns early without a param. SetGameObjectSource is
 * optional.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class RangeFan : MonoBehaviour
{
    private RangeFanParam rangeFanParam;

    private GameObject goSource;

    void Start () {
    }
	
    void Update () {
    }

    // sourceGameオブジェクト
    public void SetGameObjectSource(GameObject goTarget)
    {
        this.goSource = goTarget;
    }

    // 扇形のメッシュを作成するParamを設定する
    public void SetRangeFanParam(RangeFanParam param)
    {
        this.rangeFanParam = param;
    }

    // 扇形のメッシュを作成する
    public void CreateMesh()
    {
        if (rangeFanParam == null)
        {
            return;
        }

        var meshFilter = GetComponent<MeshFilter>();
        meshFilter.mesh = createMesh();

        // 描画位置を調整
        transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
        // The fan is built in the XY plane. These rotations lay it flat, and the source's Y angle,
        // when a source is set, turns it about the local Z axis.
        transform.Rotate(new Vector3(-90, 0, 180));
        if (goSource != null) {
            transform.Rotate(new Vector3(0, 0, goSource.transform.rotation.eulerAngles.y));
        }

        var meshRender = GetComponent<MeshRenderer>();
        meshRender.enabled = true;
    }

    // 扇形のメッシュを作成するメソッド
    private Mesh createMesh() {
        var mesh = new Mesh();

        // Vertex 0 is the centre, and TriangleNum + 1 rim vertices span DegreeBegin to DegreeEnd.
        // With the defaults the step is 90 / 256 ≈ 0.35 degrees.
        var vertices = new Vector3[2 + rangeFanParam.TriangleNum];
        var uv       = new Vector2[2 + rangeFanParam.TriangleNum];

        vertices[0] = new Vector3(0,0,0);
        uv[0] = new Vector2(0.5f, 0.5f);

        var stepDegree = Mathf.Deg2Rad * ((rangeFanParam.DegreeEnd - rangeFanParam.DegreeBegin) / rangeFanParam.TriangleNum);
        for (int i = 1; i < 2 + rangeFanParam.TriangleNum; i++) {
            var xRow = Mathf.Cos(stepDegree * (i-1) + Mathf.Deg2Rad * rangeFanParam.DegreeBegin);
            var yRow = Mathf.Sin(stepDegree * (i-1) + Mathf.Deg2Rad * rangeFanParam.DegreeBegin);
            vertices[i] = new Vector3(xRow * rangeFanParam.Radius, yRow * rangeFanParam.Radius, 0);
            // UVs map the unit circle into the 0..1 square, with the centre at (0.5, 0.5).
            uv[i] = new Vector2(  xRow * 0.5f + 0.5f, yRow * 0.5f + 0.5f);
        }
        mesh.vertices = vertices;
        mesh.uv = uv;

        var triangles = new int[3 * rangeFanParam.TriangleNum];
        for (int i = 0; i < rangeFanParam.TriangleNum; i++) {
            triangles[i*3] = 0;
            triangles[i*3+1] = i+1;
            triangles[i*3+2] = i+2;
        }
        mesh.triangles = triangles;
        // This is scheduled on every build, so the object is removed 4 seconds after CreateMesh.
        Destroy(this.gameObject,4.0f);
        return mesh;
    }
}
