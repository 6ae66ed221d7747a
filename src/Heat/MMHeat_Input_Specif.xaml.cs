/*
 * Backs the specification tab for a heat stream, binding DUTY, TEND and TEMP under @main.Input and
 * driving H_SCLASS through a two-option combo box. The combo box is enabled only while the update
 * parameter "enabletype" equals "1". On the first update, the view model resolves that parameter
 * with "0" before the base update runs. The page class only sets the view model type and loads its
 * XAML.
 */
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.Localization;
using BelneLia.LanroVex.MMControls;
using BelneLia.WpfControls.Engineering;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace BelneLia.LanroVex.MMForms.Streams.Heat
{
	public class MMHeat_Input_Specif_ViewModel : MMTabPageViewModel
	{
		public static readonly CxvPropertyDeclaration lbtuHeat_var1_Property = CxvPropertyDeclaration.Register("lbtuHeat_var1", typeof(MMHeat_Input_Specif_ViewModel), new CxvVariableProperty { DataPath = "@main.Input.DUTY" });

		public static readonly CxvPropertyDeclaration MMLBUText2_var1_Property = CxvPropertyDeclaration.Register("MMLBUText2_var1", typeof(MMHeat_Input_Specif_ViewModel), new CxvVariableProperty { DataPath = "@main.Input.TEND" });

		public static readonly CxvPropertyDeclaration MMLBUText1_var1_Property = CxvPropertyDeclaration.Register("MMLBUText1_var1", typeof(MMHeat_Input_Specif_ViewModel), new CxvVariableProperty { DataPath = "@main.Input.TEMP" });

		/// <summary>
		/// Maps two display choices onto the single variable H_SCLASS: picking "Heat" writes "HEAT"
		/// and picking "Load" writes "LOAD". The option Value strings identify the options rather
		/// than the stored data. Each option carries a resource key for its label alongside the
		/// literal Display text. The Equal test compares "enabletype" with the string "1".
		/// </summary>
		public static readonly CxvPropertyDeclaration MMComboBox1_MultiMap_Property = CxvPropertyDeclaration.Register("MMComboBox1_MultiMap", typeof(MMHeat_Input_Specif_ViewModel), new CxvMultiMapProperty
		{
			Variables = 
			{
				new CxvMultiMapVariable
				{
					Name = "MMComboBox1_var1",
					DataPath = "@main.Input.H_SCLASS"
				}
			},
			Options = 
			{
				new CxvMultiMapOption
				{
					Display = "Heat",
					DisplayResourceKey = "MMHeat_Input_Specif_ViewModel__CxvMultiMapOption_Display_Heat",
					Value = "MMComboBox1_MultiMapOption_1",
					Values = 
					{
						new CxvMultiMapValue
						{
							Variable = "MMComboBox1_var1",
							Value = "HEAT"
						}
					}
				},
				new CxvMultiMapOption
				{
					Display = "Load",
					DisplayResourceKey = "MMHeat_Input_Specif_ViewModel__CxvMultiMapOption_Display_Load",
					Value = "MMComboBox1_MultiMapOption_2",
					Values = 
					{
						new CxvMultiMapValue
						{
							Variable = "MMComboBox1_var1",
							Value = "LOAD"
						}
					}
				}
			},
			IsEnabledCondition = new CxvLogicalTest
			{
				Parameter = "enabletype",
				Operator = CxvLogicalOperator.Equal,
				Value = "1"
			}
		});

		public object lbtuHeat_var1
		{
			get
			{
				return base.GetValue(MMHeat_Input_Specif_ViewModel.lbtuHeat_var1_Property);
			}
		}

		public object MMLBUText2_var1
		{
			get
			{
				return base.GetValue(MMHeat_Input_Specif_ViewModel.MMLBUText2_var1_Property);
			}
		}

		public object MMLBUText1_var1
		{
			get
			{
				return base.GetValue(MMHeat_Input_Specif_ViewModel.MMLBUText1_var1_Property);
			}
		}

		public object MMComboBox1_MultiMap
		{
			get
			{
				return base.GetValue(MMHeat_Input_Specif_ViewModel.MMComboBox1_MultiMap_Property);
			}
		}

		/// <summary>
		/// The enabletype resolution runs only on the initial update and before base.OnUpdateData.
		/// If enabletype ends up as "0", the combo box's test against "1" fails and the selector
		/// stays disabled.
		/// </summary>
		protected override void OnUpdateData()
		{
			if (base.IsInitialUpdate)
			{
				base.ResolveUpdateParameter("enabletype", "0");
			}
			base.OnUpdateData();
		}
	}

	[ProgId("MMHeat.MMHeat_Input_Specif")]
	public partial class MMHeat_Input_Specif : MMTabPage
	{
		/// <summary>
		/// The view model type is set ahead of InitializeComponent, the same order the other heat
		/// pages use.
		/// </summary>
		public MMHeat_Input_Specif()
		{
			base.ViewModelType = typeof(MMHeat_Input_Specif_ViewModel);
			this.InitializeComponent();
		}
	}
}
