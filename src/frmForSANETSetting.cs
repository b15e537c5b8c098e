/*
 * Enumerations naming point categories, the one-layer and two-layer distance methods, and the
 * segment renderer kinds offered by the analysis settings.
 */
using System.Windows.Forms;
using SNAP_WIN.SNAPLib;

namespace SNAP_WIN
{
    enum  PointType
    {
        Node, AccessPoint, NonAccessPoint, BoundaryPoint
    }

    enum DistanceMethodTypeForOneLyr
    {
        NND, 
        KFunction
    }

    enum DistanceMethodTypeForTwoLyr
    {
        //default
        CNND, 
        CrossKFunction,
        VCrossKFunction,
        LocalCNND,
        LocalCrossKFunction
    }

    enum SegmentRendererType
    {
        UniqueValueRenderer,
        ClassBreaksRenderer
    }

}
