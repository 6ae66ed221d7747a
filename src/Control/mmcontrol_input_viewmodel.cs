/*
 * The top-level view model for the input tab holds two properties. SPEC reads @main.CC Nodes.SPEC,
 * and tab0_var is a tab-item property whose completion list points at SPEC.
 */
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.Localization;
using BelneLia.WpfControls.Engineering;
using System.Windows.Interop;
using Microsoft.Practices.Unity;

namespace BelneLia.LanroVex.MMForms.Streams.Control
{
	public partial class MMControl_Input_ViewModel : MMTabPageViewModel
	{
	
		public static readonly CxvPropertyDeclaration SPEC_Property = CxvPropertyDeclaration.Register(
			"SPEC",
			typeof(MMControl_Input_ViewModel),
			new CxvVariableProperty
			{
				DataPath = "@main.CC Nodes.SPEC",
			}
		);
		
		public object SPEC
		{
			get { return GetValue(SPEC_Property); }
		}

		public static readonly CxvPropertyDeclaration tab0_var_Property = CxvPropertyDeclaration.Register(
			"tab0_var",
			typeof(MMControl_Input_ViewModel),
			new CxvTabItemProperty()
			{
				CompleteDataPaths = 
			    {
			        "@SPEC",
			    },										
			}
		);
		
		public object tab0_var
		{
			get { return GetValue(tab0_var_Property); }
		}
    }	
}
