using Microsoft.VisualBasic.ApplicationServices;

namespace TouchOptions_Core
{
    /// <summary>
    /// Keeps one instance: the first start runs TouchOptionsApp, a second start brings its
    /// window back.
    /// </summary>
    public class TouchOneInstance : WindowsFormsApplicationBase
    {
        private TouchOptionsApp app;

        public TouchOneInstance()
        {
            IsSingleInstance = true;
        }

        protected override bool OnStartup(StartupEventArgs e)
        {
            app = new TouchOptionsApp();
            app.Run();
            return false;
        }

        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs e)
        {
            app.Invoke();
        }
    }
}
