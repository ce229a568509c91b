using Anw1;

namespace Anw1;

/// <summary>
/// Die Mainmethode zum Starten der Anwendung
/// </summary>
[CLSCompliant(true)]
public static class ANW1MAINCLASS
{
  static ANWENDUNG1 Appl1;

  /// <summary>
  /// Der Haupteinstiegspunkt für die Anwendung.
  /// </summary>
  [STAThread]
  static void Main()
  {
    // Both handlers are attached before the main window is built, so errors thrown while it is
    // constructed also reach them.
    try
    {
      // Covers exceptions on threads other than the UI thread; the process usually still ends
      // after this handler returns.
      AppDomain.CurrentDomain.UnhandledException +=CurrentDomain_UnhandledException;
      // Covers exceptions raised inside UI message handling, which otherwise would show the
      // standard Windows Forms error dialog.
      Application.ThreadException+=Application_ThreadException;
      Application.EnableVisualStyles();
      // Must run before any window exists; Windows Forms throws once a window has been created.
      Application.SetCompatibleTextRenderingDefault(false);
      Appl1=new ANWENDUNG1();
      Application.Run(Appl1);
    }
    // Before the main window exists there is no log to write to, so the error is not caught
    // here and reaches the runtime as it was thrown.
    catch (Exception ex) when (Appl1!=null)
    {
      Appl1.Ausnahmeprotokollierung(ex,true);
    }
  }//Main

  static void CurrentDomain_UnhandledException(object? sender,UnhandledExceptionEventArgs uexcea)
  {
    // ExceptionObject is typed object and need not be an Exception, so ex may be null here.
    Exception? ex=uexcea.ExceptionObject as Exception;
    Appl1?.Ausnahmeprotokollierung(ex,true);
  }
  static void Application_ThreadException(object sender,ThreadExceptionEventArgs thexcea)
  {
    Exception ex=thexcea.Exception;
    Appl1.Ausnahmeprotokollierung(ex,true);
  }
}//class ANW1MAINCLASS
