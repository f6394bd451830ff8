using System;
using System.Threading;
using System.Windows.Forms;

internal static partial class Startup
{
    [STAThread]
    internal static void Main(string[] args)
    {
        bool createdNew = true;

        // The named mutex keyed on the product name keeps the app to one instance. It is held
        // until Application.Run returns, because the using block disposes it only then.
        using (var mutex = new Mutex(true, Application.ProductName, out createdNew))
        {
            if (createdNew)
            {
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var form = new MainForm();

                // Only an exact "/background" as the first argument picks the minimized start. Any
                // other argument starts normally.
                if (args.Length > 0 && args[0] == "/background")
                {
                    form.Shown += new EventHandler(form_StartMinimized);
                }
                else
                {
                    form.Shown += new EventHandler(form_StartNormal);
                }

                Application.Run(form);
            }
            else
            {
                MessageBox.Show(string.Format("{0} は既に起動しています。", Application.ProductName), Application.ProductName);
            }
        }
    }

    /// <summary>
    /// A normal start shows and activates the main window.
    /// </summary>
    static void form_StartNormal(object sender, EventArgs e)
    {
        DisplayState.IsLoaded = true;
        ((MainForm)sender).ShowMainWindow();
    }

    /// <summary>
    /// "/background" leaves only the tray icon.
    /// </summary>
    static void form_StartMinimized(object sender, EventArgs e)
    {
        DisplayState.IsLoaded = true;
        ((MainForm)sender).Hide();
    }

    static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        var exception = e.ExceptionObject as Exception;
        MessageBox.Show(exception.Message, Application.ProductName);
    }
}
