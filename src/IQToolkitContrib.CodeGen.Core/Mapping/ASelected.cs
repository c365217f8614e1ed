using System.ComponentModel;

namespace IQToolkitContrib.CodeGen.Core.Mapping
{
	/// <summary>
	/// Raises PropertyChanged for Selected, so the grids follow the select all check boxes
	/// </summary>
	public abstract class ASelected : ISelected, INotifyPropertyChanged
	{
		bool selected;

		public event PropertyChangedEventHandler PropertyChanged;

		public string Name { get; set; }

		public bool Selected
		{
			get { return selected; }
			set
			{
				selected = value;
				OnPropertyChanged("Selected");
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
