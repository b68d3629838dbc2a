// Stand-in part of Telerik's RadControl with the members that only the in-commit RadPdfViewer
// (src/Telerik/WinControls/UI/RadPdfViewer.cs) uses. The rest of the class is in stubs/Telerik/WinControls.
using System.ComponentModel;

namespace Telerik.WinControls
{
    public partial class RadControl : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
