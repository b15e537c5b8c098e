using System;

namespace SNAP_WIN.SNAPLib
{
    // Placeholders until the issues named in their messages are resolved.
    public partial class SNAPLib
    {
        private const string CrossIssue = "issue: Cross point pattern analysis";




        public unsafe bool SetNonBasePointData(string name, string dir, string groupField, string valueField, double buffer, bool is3D, int* count) { throw new NotImplementedException(CrossIssue); }
        public bool ExecuteLocalCNND(int direction, int simulationCount, double interval, double upperLower) { throw new NotImplementedException(CrossIssue); }
        public bool OutputLocalCNNDObservedValue(string path) { throw new NotImplementedException(CrossIssue); }
        public bool OutputLocalCNNDExpectedValue(string path) { throw new NotImplementedException(CrossIssue); }
        public bool ExecuteLocalCKF(int direction, int simulationCount, double interval, double upperLower, string observedPath, string expectedPath, string graphicsPath) { throw new NotImplementedException(CrossIssue); }
    }
}
