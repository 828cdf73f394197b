/// <summary>
/// Plain holder for a fan's radius, angle range in degrees and triangle count. The defaults give a
/// 3-unit, 90-degree fan of 256 triangles.
/// </summary>
public class RangeFanParam
{
    // Radius 
    public float Radius;

    // Degree Begin 
    public float DegreeBegin;

    // Degree End
    public float DegreeEnd;

    // NumOfTriangle
    public int TriangleNum;

    // コンストラクタ
    public RangeFanParam() {
        this.Radius = 3f;
        this.DegreeBegin = 45f;
        this.DegreeEnd = 135f;
        this.TriangleNum = 256;
    }

    // コピーコンストラクタ
    public RangeFanParam(RangeFanParam param)
    {
        // Copies every field, so later edits leave the source unchanged.
        this.Radius = param.Radius;
        this.DegreeBegin = param.DegreeBegin;
        this.DegreeEnd = param.DegreeEnd;
        this.TriangleNum = param.TriangleNum;
    }
}
