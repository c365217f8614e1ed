namespace IQToolkitContrib.CodeGen.Core.Mapping
{
	/// <summary>
	/// An item the user can pick in the mapping grids
	/// </summary>
	public interface ISelected
	{
		bool Selected { get; set; }
	}
}
