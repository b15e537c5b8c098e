using System;

namespace SNAP_WIN.SNAPLib
{
    // Placeholders until the issues named in their messages are resolved.
    public partial class SNAPLib
    {
        private const string NetworkIssue = "issue: The network core";
        private const string VoronoiIssue = "issue: Voronoi and Delaunay diagrams on the network";
        private const string AutoIssue = "issue: Global auto point pattern analysis";
        private const string CrossIssue = "issue: Cross point pattern analysis";

        public bool AddBoundary(string name, string dir, double buffer, bool isNetwork) { throw new NotImplementedException(NetworkIssue); }
        public bool SetBoundary(double tolerance) { throw new NotImplementedException(NetworkIssue); }
        public bool SetNetworkData(string name, string dir, string lengthField, bool is3D, string groupField, string directionField, int direction) { throw new NotImplementedException(NetworkIssue); }
        public bool CheckNetwork() { throw new NotImplementedException(NetworkIssue); }
        public bool CheckNetwork_Continue() { throw new NotImplementedException(NetworkIssue); }
        public bool CheckNetwork_ClassifyNetwork() { throw new NotImplementedException(NetworkIssue); }
        public void CheckNetwork_Abort() { throw new NotImplementedException(NetworkIssue); }
        public bool CreateIndex() { throw new NotImplementedException(NetworkIssue); }
        public bool OutputSegment(string path) { throw new NotImplementedException(NetworkIssue); }
        public bool OutputNode(string path) { throw new NotImplementedException(NetworkIssue); }
        public bool OutputLink(string path) { throw new NotImplementedException(NetworkIssue); }
        public bool MakeResultNetworkShapeFile(string name, string dir, int calcType, int useZValue) { throw new NotImplementedException(NetworkIssue); }
        public bool MakeResultPointShapeFile(string name, string dir, string typeField, int flg) { throw new NotImplementedException(NetworkIssue); }
        public bool GenerateRandomPoints(int count) { throw new NotImplementedException(NetworkIssue); }
        public bool MakeRandomPointShapeFile(string name, string dir) { throw new NotImplementedException(NetworkIssue); }
        public void Dispose() { CloseDBF(); }

        public unsafe bool SetBasePointData(string name, string dir, string groupField, string valueField, double buffer, bool is3D, int* count) { throw new NotImplementedException(VoronoiIssue); }
        public bool Devide() { throw new NotImplementedException(VoronoiIssue); }
        public bool CalcShortestPath(int direction, double maxDistance, bool flag = false) { throw new NotImplementedException(VoronoiIssue); }
        public bool CalcDelaunay(int type) { throw new NotImplementedException(VoronoiIssue); }
        public bool MakeResultDelaunayShapeFile(string name, string dir, int useZValue) { throw new NotImplementedException(VoronoiIssue); }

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
