/*
 * Base for view models: subclasses call OnPropertyChanged so bound views re-read the named
 * property.
 */
using System.ComponentModel;

namespace Fallout4.ViewModels
{
	public class BaseViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged (string propertyName)
		{
			PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
		}
	}
}
