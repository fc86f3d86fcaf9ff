// Stands in for WPF's MessageBox on machines without WPF, where PresentationFramework is absent:
// it shows nothing and records the last text and caption that it was asked to show.
namespace System.Windows
{
    public enum MessageBoxResult { None = 0, OK = 1 }

    public static class MessageBox
    {
        public static string LastText { get; private set; }

        public static string LastCaption { get; private set; }

        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            LastText = messageBoxText;
            LastCaption = caption;
            return MessageBoxResult.OK;
        }
    }
}
