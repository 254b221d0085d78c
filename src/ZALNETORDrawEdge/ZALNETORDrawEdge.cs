/*
 * Lists the diagonal end corners and the edge drawing styles.
 */
namespace ZALNETOR.Vcl.ZALNETORDrawEdge
{
    public enum TLMDDiagonalStyle : byte { dsEndBottomLeft, dsEndBottomRight, dsEndTopLeft, dsEndTopRight };
    public enum TLMDDrawEdgeStyle : byte { esEdge, esDiagonal, esStandard };
}
