using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rollbar;

namespace Wayfinder.Helpers
{
    /// <summary>
    /// Error reporting through the Rollbar singleton. Every report is also written to the device log.
    /// </summary>
    public static class RollbarHelper
    {
        /// <summary>
        /// A development build reports under the "development" environment and keeps its reports on
        /// the device log instead of sending them.
        /// </summary>
        public static void ConfigureRollbarSingleton(string accessToken, bool isDevelopment)
        {
            var config = new RollbarLoggerConfig(accessToken, isDevelopment ? "development" : "production");
            config.RollbarDeveloperOptions.Reconfigure(new RollbarDeveloperOptions(ErrorLevel.Debug, true, !isDevelopment, false, false));
            RollbarLocator.RollbarInstance.Configure(config);
        }

        /// <summary>
        /// Reports exceptions that nothing caught, on any thread or in an unobserved task.
        /// </summary>
        public static void RegisterForGlobalExceptionHandling()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, args) => WriteException(args.ExceptionObject as Exception);
            TaskScheduler.UnobservedTaskException += (sender, args) => WriteException(args.Exception);
        }

        public static void WriteException(Exception ex, IDictionary<string, object> data = null)
        {
            Console.WriteLine("***EXCEPTION: " + ex);
            RollbarLocator.RollbarInstance.Error(ex, data);
        }
    }
}
