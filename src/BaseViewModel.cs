using System.ComponentModel;
using System.Resources;

namespace ChartBuilder
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged by name and gives the localized strings.
    /// </summary>
    internal class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ResourceManager rm { get; } = Resourses.Language.ResourceManager;

        public void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
