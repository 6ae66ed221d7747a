/*
 * Code-behind for a tab page that is registered under a COM ProgId, names
 * MMMaterial_Input_NCSolid_ViewModel as its view model type and then loads its layout from the
 * matching XAML.
 */
namespace BelneLia.LanroVex.MMForms.Streams.Material
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Media.Animation;
	using System.Windows.Markup;

	using BelneLia.AspenCxs.CxsViewModel;
	using BelneLia.LanroVex.MMControls;

	/// <summary>
	/// Interaction logic for MMMaterial_Input_NCSolid.xaml
	/// </summary>
	[System.Runtime.InteropServices.ProgId("MMMaterial.MMMaterial_Input_NCSolid")]
	public partial class MMMaterial_Input_NCSolid : MMTabPage
	{
		public MMMaterial_Input_NCSolid()
		{
			// The view model type is assigned before InitializeComponent, so it is already set
			// while the XAML-defined content is built.
			this.ViewModelType = typeof(MMMaterial_Input_NCSolid_ViewModel);
			this.InitializeComponent();
		}
	}
}
