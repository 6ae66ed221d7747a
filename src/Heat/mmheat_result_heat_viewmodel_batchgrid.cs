/*
 * Batch-layout grid for the heat results tab. It is a vector property whose item count is taken
 * from the children of table row #0, and each item is bound to an index named col. Every item
 * reads that same column across rows #3 to #8 and row #0, so one grid item stands for one column
 * of the table. Unlike the regular grid, it includes rows #6 to #8, which fits OnUpdateData
 * showing it only when row #6 has an id.
 */
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;

namespace BelneLia.LanroVex.MMForms.Streams.Heat
{
	public partial class MMHeat_Result_Heat_ViewModel
	{
		public static readonly CxvPropertyDeclaration grdHeat_GridData2_Property = CxvPropertyDeclaration.Register(
			"grdHeat_GridData2",
			typeof(MMHeat_Result_Heat_ViewModel),
			new CxvVectorProperty
			{
                ItemType = typeof(grdHeat_GridData2_ItemTemplate),
				IndexBasis = new CxvChildCountIndexBasis
				{
					DataPath = "@main.Stream Results.Table.#0",
					UseChildId = false,
					Name = "col",
				},
            }
		);
		
		public object grdHeat_GridData2
		{
            get { return GetValue(grdHeat_GridData2_Property); }
		}

		public class grdHeat_GridData2_ItemTemplate : MMViewModel
		{
			public static readonly CxvPropertyDeclaration txtTableVar_var1_Property = CxvPropertyDeclaration.Register(
				"txtTableVar_var1",
				typeof(grdHeat_GridData2_ItemTemplate),
				new CxvVariableProperty
				{
					DataPath = "@main.Stream Results.Table.#3.@col",
				}
			);
			
			public object txtTableVar_var1
			{
				get { return GetValue(txtTableVar_var1_Property); }
			}

			public static readonly CxvPropertyDeclaration MMTextBox2_var1_Property = CxvPropertyDeclaration.Register(
				"MMTextBox2_var1",
				typeof(grdHeat_GridData2_ItemTemplate),
				new CxvVariableProperty
				{
					DataPath = "@main.Stream Results.Table.#5.@col",
				}
			);
			
			public object MMTextBox2_var1
			{
				get { return GetValue(MMTextBox2_var1_Property); }
			}

			public static readonly CxvPropertyDeclaration MMTextBox4_var1_Property = CxvPropertyDeclaration.Register(
				"MMTextBox4_var1",
				typeof(grdHeat_GridData2_ItemTemplate),
				new CxvVariableProperty
				{
					DataPath = "@main.Stream Results.Table.#4.@col",
				}
			);
			
			public object MMTextBox4_var1
			{
				get { return GetValue(MMTextBox4_var1_Property); }
			}

			/// <summary>
			/// This property shares the name MMTextBox3_var1 with the parent view model's text
			/// property. This one is nested in the item template and reads row #6 per column, while
			/// the parent's reads row #4.
			/// </summary>
			public static readonly CxvPropertyDeclaration MMTextBox3_var1_Property = CxvPropertyDeclaration.Register(
				"MMTextBox3_var1",
				typeof(grdHeat_GridData2_ItemTemplate),
				new CxvVariableProperty
				{
					DataPath = "@main.Stream Results.Table.#6.@col",
				}
			);
			
			public object MMTextBox3_var1
			{
				get { return GetValue(MMTextBox3_var1_Property); }
			}

			/// <summary>
			/// Rows #7 and #8 below are read only by this batch item template. The regular template
			/// stops at row #5.
			/// </summary>
			public static readonly CxvPropertyDeclaration MMTextBox5_var1_Property = CxvPropertyDeclaration.Register(
				"MMTextBox5_var1",
				typeof(grdHeat_GridData2_ItemTemplate),
				new CxvVariableProperty
				{
					DataPath = "@main.Stream Results.Table.#7.@col",
				}
			);
			
			public object MMTextBox5_var1
			{
				get { return GetValue(MMTextBox5_var1_Property); }
			}

			public static readonly CxvPropertyDeclaration MMTextBox6_var1_Property = CxvPropertyDeclaration.Register(
				"MMTextBox6_var1",
				typeof(grdHeat_GridData2_ItemTemplate),
				new CxvVariableProperty
				{
					DataPath = "@main.Stream Results.Table.#8.@col",
				}
			);
			
			public object MMTextBox6_var1
			{
				get { return GetValue(MMTextBox6_var1_Property); }
			}

			/// <summary>
			/// The only writable property in the item. It reads row #0 per column as an integer
			/// with a custom tooltip, and row #0 is also the node whose child count sets the number
			/// of items.
			/// </summary>
			public static readonly CxvPropertyDeclaration cboSubstr_var1_Property = CxvPropertyDeclaration.Register(
				"cboSubstr_var1",
				typeof(grdHeat_GridData2_ItemTemplate),
				new CxvCustomTooltipProperty
				{
					ExposeAs = CxvVariableTypeCode.Integer,
					DataPath = "@main.Stream Results.Table.#0.@col",
					IsReadOnly = false,
				}
			);
			
			public object cboSubstr_var1
			{
				get { return GetValue(cboSubstr_var1_Property); }
			}
		}
	}
}
