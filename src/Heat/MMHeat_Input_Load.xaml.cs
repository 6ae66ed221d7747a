/*
 * Backs a tab page that edits a load table of paired values under @main.Input, binding TVEC, QVEC
 * and NPOINT directly and presenting TVEC and QVEC side by side in a grid. The grid property
 * creates one row per child of TVEC and gives each row the index name y. Each row is an instance
 * of the nested item template, whose paths end in @y, so row y reads element y of both vectors.
 * The page class names the view model type and loads its XAML, and every value is read through
 * base.GetValue using the registered declarations.
 */
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.WpfControls.Engineering;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace BelneLia.LanroVex.MMForms.Streams.Heat
{
	public class MMHeat_Input_Load_ViewModel : MMTabPageViewModel
	{
		public static readonly CxvPropertyDeclaration MMLBUText4_var1_Property = CxvPropertyDeclaration.Register("MMLBUText4_var1", typeof(MMHeat_Input_Load_ViewModel), new CxvVariableProperty { DataPath = "@main.Input.TVEC" });

		public static readonly CxvPropertyDeclaration MMLBUText3_var1_Property = CxvPropertyDeclaration.Register("MMLBUText3_var1", typeof(MMHeat_Input_Load_ViewModel), new CxvVariableProperty { DataPath = "@main.Input.QVEC" });

		public static readonly CxvPropertyDeclaration MMScrollArea1_GridData_Property = CxvPropertyDeclaration.Register("MMScrollArea1_GridData", typeof(MMHeat_Input_Load_ViewModel), new CxvVectorProperty
		{
			ItemType = typeof(MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_ItemTemplate),
			IndexBasis = new CxvChildCountIndexBasis
			{
				DataPath = "@main.Input.TVEC",
				UseChildId = true,
				Name = "y"
			},
			IsEnabledCondition = new CxvLogicalTest
			{
				DataPath = "@main.CC Nodes.POINTS"
			}
		});

		public static readonly CxvPropertyDeclaration spnNPoints_NPOINT_Property = CxvPropertyDeclaration.Register("spnNPoints_NPOINT", typeof(MMHeat_Input_Load_ViewModel), new CxvVariableProperty { DataPath = "@main.Input.NPOINT" });

		public object MMLBUText4_var1
		{
			get
			{
				return base.GetValue(MMHeat_Input_Load_ViewModel.MMLBUText4_var1_Property);
			}
		}

		public object MMLBUText3_var1
		{
			get
			{
				return base.GetValue(MMHeat_Input_Load_ViewModel.MMLBUText3_var1_Property);
			}
		}

		public object MMScrollArea1_GridData
		{
			get
			{
				return base.GetValue(MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_Property);
			}
		}

		public object spnNPoints_NPOINT
		{
			get
			{
				return base.GetValue(MMHeat_Input_Load_ViewModel.spnNPoints_NPOINT_Property);
			}
		}

		public class MMScrollArea1_GridData_ItemTemplate : MMViewModel
		{
			/// <summary>
			/// Reads the same TVEC element as MMTextBox2_var1 but exposes it as a Real; the other
			/// row properties set no ExposeAs.
			/// </summary>
			public static readonly CxvPropertyDeclaration MMTextBox1_var1_Property = CxvPropertyDeclaration.Register("MMTextBox1_var1", typeof(MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_ItemTemplate), new CxvVariableProperty
			{
				ExposeAs = CxvVariableTypeCode.Real,
				DataPath = "@main.Input.TVEC.@y"
			});

			public static readonly CxvPropertyDeclaration MMTextBox2_var1_Property = CxvPropertyDeclaration.Register("MMTextBox2_var1", typeof(MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_ItemTemplate), new CxvVariableProperty
			{
				DataPath = "@main.Input.TVEC.@y"
			});

			public static readonly CxvPropertyDeclaration MMTextBox3_var1_Property = CxvPropertyDeclaration.Register("MMTextBox3_var1", typeof(MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_ItemTemplate), new CxvVariableProperty
			{
				DataPath = "@main.Input.QVEC.@y"
			});

			public object MMTextBox1_var1
			{
				get
				{
					return base.GetValue(MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_ItemTemplate.MMTextBox1_var1_Property);
				}
			}

			public object MMTextBox2_var1
			{
				get
				{
					return base.GetValue(MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_ItemTemplate.MMTextBox2_var1_Property);
				}
			}

			public object MMTextBox3_var1
			{
				get
				{
					return base.GetValue(MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_ItemTemplate.MMTextBox3_var1_Property);
				}
			}
		}
	}

	[ProgId("MMHeat.MMHeat_Input_Load")]
	public partial class MMHeat_Input_Load : MMTabPage
	{
		/// <summary>
		/// The view model type is assigned before InitializeComponent runs, so it is already set
		/// while the XAML content is built.
		/// </summary>
		public MMHeat_Input_Load()
		{
			base.ViewModelType = typeof(MMHeat_Input_Load_ViewModel);
			this.InitializeComponent();
		}
	}
}
