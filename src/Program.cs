using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Media2DICOM
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error that reaches the message loop is written to this session's error log and shown.
            Application.ThreadException += (sender, e) => ShowError(e.Exception);
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ErrorForwardingContext());
            Application.Run(new FormInitial());
        }

        private static void ShowError(Exception exception)
        {
            Directory.CreateDirectory(M2D.AppDataPath);
            File.AppendAllText(M2D.ErrorPath, new Error(exception.Message, exception.StackTrace) + "\n\n");
            MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Runs continuations on the form's thread as WindowsFormsSynchronizationContext does, and
        /// hands an exception thrown there, such as one from the rest of an async event handler, to
        /// Application.ThreadException as .NET does; Mono's Windows Forms drops it.
        /// </summary>
        private class ErrorForwardingContext : SynchronizationContext
        {
            private readonly SynchronizationContext formThread = new WindowsFormsSynchronizationContext();

            public override void Post(SendOrPostCallback callback, object state)
            {
                formThread.Post(s =>
                {
                    try
                    {
                        callback(s);
                    }
                    catch (Exception exception)
                    {
                        Application.OnThreadException(exception);
                    }
                }, state);
            }

            public override void Send(SendOrPostCallback callback, object state)
            {
                formThread.Send(callback, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
