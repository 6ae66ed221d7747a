/*
 * Backs a results tab that binds one property to @main.Stream Results.Table. A tab item property
 * lists that binding among its accessible data paths. Unlike the input pages, the view is an
 * MMTabTemplate.
 */
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.WpfControls.Engineering;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace BelneLia.LanroVex.MMForms.Streams.Heat
{
	public class MMHeat_Result_ViewModel : MMTabPageViewModel
	{
		public static readonly CxvPropertyDeclaration heat1_Property = CxvPropertyDeclaration.Register("heat1", typeof(MMHeat_Result_ViewModel), new CxvVariableProperty
		{
			DataPath = "@main.Stream Results.Table"
		});

		public static readonly CxvPropertyDeclaration tab0_var_Property = CxvPropertyDeclaration.Register("tab0_var", typeof(MMHeat_Result_ViewModel), new CxvTabItemProperty
		{
			AccessibleDataPaths = 
			{
				"@heat1"
			}
		});

		public object heat1
		{
			get
			{
				return base.GetValue(MMHeat_Result_ViewModel.heat1_Property);
			}
		}

		public object tab0_var
		{
			get
			{
				return base.GetValue(MMHeat_Result_ViewModel.tab0_var_Property);
			}
		}
	}

	[ProgId("MMHeat.MMHeat_Result")]
	public partial class MMHeat_Result : MMTabTemplate
	{
		/// <summary>
		/// ViewModelType is assigned before the XAML is loaded.
		/// </summary>
		public MMHeat_Result()
		{
			base.ViewModelType = typeof(MMHeat_Result_ViewModel);
			this.InitializeComponent();
		}
	}
}
