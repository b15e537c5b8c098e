using System;

namespace SNAP_WIN.SNAPLib
{
    // Placeholders until the issues named in their messages are resolved.
    public partial class SNAPLib
    {
        private const string AutoIssue = "issue: Global auto point pattern analysis";
        private const string CrossIssue = "issue: Cross point pattern analysis";



        public void SetOutputLog(bool output) { throw new NotImplementedException(AutoIssue); }
        public bool ExecuteNND(int direction, int simulationCount, double interval, double upperLower) { throw new NotImplementedException(AutoIssue); }
        public bool OutputNNDObservedValue(string path) { throw new NotImplementedException(AutoIssue); }
        public bool OutputNNDExpectedValue(string path) { throw new NotImplementedException(AutoIssue); }
        public bool OutputNNDRGraphics(string path) { throw new NotImplementedException(AutoIssue); }
        public bool ExecuteKF(int direction, int simulationCount, double interval, double upperLower) { throw new NotImplementedException(AutoIssue); }
        public bool OutputKFObservedValue(string path) { throw new NotImplementedException(AutoIssue); }
        public bool OutputKFExpectedValue(string path) { throw new NotImplementedException(AutoIssue); }
        public bool OutputKFRGraphics(string path) { throw new NotImplementedException(AutoIssue); }

        public unsafe bool SetNonBasePointData(string name, string dir, string groupField, string valueField, double buffer, bool is3D, int* count) { throw new NotImplementedException(CrossIssue); }
        public bool ExecuteLocalCNND(int direction, int simulationCount, double interval, double upperLower) { throw new NotImplementedException(CrossIssue); }
        public bool OutputLocalCNNDObservedValue(string path) { throw new NotImplementedException(CrossIssue); }
        public bool OutputLocalCNNDExpectedValue(string path) { throw new NotImplementedException(CrossIssue); }
        public bool ExecuteLocalCKF(int direction, int simulationCount, double interval, double upperLower, string observedPath, string expectedPath, string graphicsPath) { throw new NotImplementedException(CrossIssue); }
    }
}
