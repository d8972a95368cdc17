// Stand-in for the MotionDNA SDK's Java side (the jar the binding wraps) and the phone's motion
// sensors. Registered into the JNI stand-in: a MotionDnaSDK object keeps its listener; once
// started, each step forward the sensors report becomes a MotionDna whose "motion" classifier
// predicts "walkingForward", handed to the listener's receiveMotionDna.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace MotionDna
{
    public static class MotionDnaJavaSide
    {
        const string Sdk = "com/fenvano/motiondnaapi/MotionDnaSDK";
        const string Status = "com/fenvano/motiondnaapi/MotionDnaSDK$Status";
        const string MotionDnaClass = "com/fenvano/motiondnaapi/MotionDna";
        const string Listener = "Lcom/fenvano/motiondnaapi/MotionDnaSDKListener;";

        static readonly List<IntPtr> started = new List<IntPtr>();
        static bool registered;

        /// <summary>Loads the SDK's classes into the Java side, as the app's package does on a phone.</summary>
        public static void Register()
        {
            if (registered)
                return;
            registered = true;
            JavaVM.RegisterEnum(Status, "STARTED", "STOPPED");
            JavaVM.RegisterMethod(Sdk, "<init>.(Landroid/content/Context;" + Listener + ")V", (self, args) =>
            {
                JavaVM.Get(self).Fields["listener"] = args[1];
                return null;
            });
            JavaVM.RegisterMethod(Sdk, "start.(Ljava/lang/String;)V", (self, args) =>
            {
                lock (started)
                    started.Add(self);
                ReportStatus(self, "STARTED");
                return null;
            });
            JavaVM.RegisterMethod(Sdk, "stop.()V", (self, args) =>
            {
                lock (started)
                    started.Remove(self);
                ReportStatus(self, "STOPPED");
                return null;
            });
            JavaVM.RegisterMethod(MotionDnaClass, "getClassifiers.()Ljava/util/HashMap;", (self, args) => JavaVM.Get(self).Fields["classifiers"]);
        }

        static void ReportStatus(IntPtr sdk, string status) =>
            JavaVM.CallPeer((IntPtr)JavaVM.Get(sdk).Fields["listener"], "reportStatus", "(Lcom/fenvano/motiondnaapi/MotionDnaSDK$Status;Ljava/lang/String;)V",
                JavaVM.GetStaticField(Status, status), JavaVM.NewString("MotionDNA " + status.ToLowerInvariant()));

        /// <summary>
        /// The motion sensors report a step forward: every started SDK hands its listener a new
        /// MotionDna. Returns the MotionDna objects handed on.
        /// </summary>
        public static IReadOnlyList<IntPtr> StepForward()
        {
            IntPtr[] sdks;
            lock (started)
                sdks = started.ToArray();
            return sdks.Select(sdk =>
            {
                var prediction = JavaVM.NewObject(MotionDnaClass + "$Prediction");
                JavaVM.Get(prediction).Fields["label"] = JavaVM.NewString("walkingForward");
                JavaVM.Get(prediction).Fields["confidence"] = JavaVM.NewObject("java/lang/Double", 1.0);
                var classifier = JavaVM.NewObject(MotionDnaClass + "$Classifier");
                JavaVM.Get(classifier).Fields["prediction"] = prediction;
                var motionDna = JavaVM.NewObject(MotionDnaClass);
                JavaVM.Get(motionDna).Fields["classifiers"] = JavaVM.NewObject("java/util/HashMap", new Dictionary<object, IntPtr> { ["motion"] = classifier });
                JavaVM.CallPeer((IntPtr)JavaVM.Get(sdk).Fields["listener"], "receiveMotionDna", "(Lcom/fenvano/motiondnaapi/MotionDna;)V", motionDna);
                return motionDna;
            }).ToList();
        }
    }
}
