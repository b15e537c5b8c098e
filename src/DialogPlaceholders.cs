using System;

namespace SNAP_WIN
{
    // Placeholders until the issues named in their messages are resolved.
    public class frmKernelDensity : frmbaseBasicPoint
    {
        public frmKernelDensity() { throw new NotImplementedException("issue: Kernel density, interpolation and point clustering"); }
    }

    public class frmInterpolation : frmbaseBasicPoint
    {
        public frmInterpolation() { throw new NotImplementedException("issue: Kernel density, interpolation and point clustering"); }
    }

    public class frmClustering : frmbaseBasicPoint
    {
        public frmClustering() { throw new NotImplementedException("issue: Kernel density, interpolation and point clustering"); }
    }
}
