/*
 * Regular-layout grid for the heat results tab, built the same way as the batch grid. It has one
 * item per child of table row #0, and each item reads its column from rows #3, #5 and #4 plus a
 * writable integer from row #0. It has no columns for rows #6 to #8, which fits OnUpdateData
 * showing it only when row #6 has no id.
 */
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;

namespace BelneLia.LanroVex.MMForms.Streams.Heat
{
	public partial class MMHeat_Result_Heat_ViewModel
	{
		/// <summary>
		/// Uses the same index basis as grdHeat_GridData2, so for the same data both grids have the
		/// same item count and the same col values.
		/// </summary>
		public static readonly CxvPropertyDeclaration grdHeat_GridData_Property = CxvPropertyDeclaration.Register(
			"grdHeat_GridData",
			typeof(MMHeat_Result_Heat_ViewModel),
			new CxvVectorProperty
			{
                ItemType = typeof(grdHeat_GridData_ItemTemplate),
				IndexBasis = new CxvChildCountIndexBasis
				{
					DataPath = "@main.Stream Results.Table.#0",
					UseChildId = false,
					Name = "col",
				},
            }
		);
		
		public object grdHeat_GridData
		{
            get { return GetValue(grdHeat_GridData_Property); }
		}

		/// <summary>
		/// A subset of the batch item template. Property names and paths match for rows #3, #5, #4
		/// and #0.
		/// </summary>
		public class grdHeat_GridData_ItemTemplate : MMViewModel
		{
			public static readonly CxvPropertyDeclaration txtTableVar_var1_Property = CxvPropertyDeclaration.Register(
				"txtTableVar_var1",
				typeof(grdHeat_GridData_ItemTemplate),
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
				typeof(grdHeat_GridData_ItemTemplate),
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
				typeof(grdHeat_GridData_ItemTemplate),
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
			/// Writes through this property go to row #0 per column. That is the same node whose
			/// child count sizes this grid, so edits here touch the node the item count is taken
			/// from.
			/// </summary>
			public static readonly CxvPropertyDeclaration cboSubstr_var1_Property = CxvPropertyDeclaration.Register(
				"cboSubstr_var1",
				typeof(grdHeat_GridData_ItemTemplate),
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
