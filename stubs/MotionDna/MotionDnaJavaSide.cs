// Stand-in for the MotionDNA SDK's Java side (the jar the binding wraps), the licence server
// behind its developer-key check, and the phone's motion sensors. Registered into the JNI
// stand-in. The licence server refuses every key: start keeps the SDK stopped and reports the
// refusal (AUTHENTICATION_FAILED, "Developer key refused") through the listener's reportStatus,
// writing it to the device log as it does, so a step the sensors report hands on no motion.
using System;
using Java.Interop;

namespace MotionDna
{
    public static class MotionDnaJavaSide
    {
        const string Sdk = "com/fenvano/motiondnaapi/MotionDnaSDK";
        const string Status = "com/fenvano/motiondnaapi/MotionDnaSDK$Status";
        const string Listener = "Lcom/fenvano/motiondnaapi/MotionDnaSDKListener;";
        const string Refused = "AUTHENTICATION_FAILED";
        const string RefusalMessage = "Developer key refused";

        static bool registered;

        /// <summary>Loads the SDK's classes into the Java side, as the app's package does on a phone.</summary>
        public static void Register()
        {
            if (registered)
                return;
            registered = true;
            JavaVM.RegisterEnum(Status, Refused);
            JavaVM.RegisterMethod(Sdk, "<init>.(Landroid/content/Context;" + Listener + ")V", (self, args) =>
            {
                JavaVM.Get(self).Fields["listener"] = args[1];
                return null;
            });
            JavaVM.RegisterMethod(Sdk, "start.(Ljava/lang/String;)V", (self, args) =>
            {
                Console.WriteLine("MotionDnaSDK reportStatus " + Refused + ": " + RefusalMessage);
                JavaVM.CallPeer((IntPtr)JavaVM.Get(self).Fields["listener"], "reportStatus", "(Lcom/fenvano/motiondnaapi/MotionDnaSDK$Status;Ljava/lang/String;)V",
                    JavaVM.GetStaticField(Status, Refused), JavaVM.NewString(RefusalMessage));
                return null;
            });
            JavaVM.RegisterMethod("com/fenvano/motiondnaapi/MotionDna", "getClassifiers.()Ljava/util/HashMap;", (self, args) => JavaVM.Get(self).Fields["classifiers"]);
        }

        /// <summary>
        /// The motion sensors report a step forward. Only a started SDK hands its listener a
        /// MotionDna, and every key is refused, so no motion is handed on.
        /// </summary>
        public static void StepForward()
        {
        }
    }
}
