/*
 * Declares the view models behind the Work input and result forms. Each one maps named properties
 * onto data paths under @main through static CxvPropertyDeclaration registrations and reads them
 * back through GetValue getters. Tab item properties refer back to those registered names with "@"
 * paths to drive the complete, entered and accessible state of tabs. The result-work view model
 * binds two grids whose rows come from the children of Table.#0, and each row reads table columns
 * at its own col index. On its first data update it checks whether Table.#5 has an id and makes
 * either the regular or the batch layout visible, with the other collapsed.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

using BelneLia.LanroVex.MMControls;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.AspenCxs;
using Microsoft.Practices.Unity;
using BelneLia.LanroVex.Localization;
using BelneLia.WpfControls.Engineering;

namespace BelneLia.LanroVex.MMForms.Streams.Work
{
  /// <summary>
  /// View model for the input tab template: two raw variables plus two tab-item properties built on
  /// them.
  /// </summary>
  public class MMWork_Input_ViewModel : MMTabPageViewModel
  {
     /// <summary>
     /// Registered under the name "power" but bound to MN1 under CC Nodes; the tab-item paths below
     /// use this registered name, not the field name.
     /// </summary>
     public static readonly CxvPropertyDeclaration power_Property = CxvPropertyDeclaration.Register("power", typeof(MMWork_Input_ViewModel), new CxvVariableProperty()  { DataPath="@main.CC Nodes.MN1" });
     public object power {get {return GetValue(power_Property);}}
     public static readonly CxvPropertyDeclaration ENTOPT_Property = CxvPropertyDeclaration.Register("ENTOPT", typeof(MMWork_Input_ViewModel), new CxvVariableProperty()  { DataPath="@main.CC Nodes.ENTOPT" });
     public object ENTOPT {get {return GetValue(ENTOPT_Property);}}
     public static readonly CxvPropertyDeclaration tab0_var_Property = CxvPropertyDeclaration.Register("tab0_var", typeof(MMWork_Input_ViewModel), new CxvTabItemProperty()  { CompleteDataPaths = { "@power" }, EnteredDataPaths = { "@ENTOPT" } });
     public object tab0_var {get {return GetValue(tab0_var_Property);}}
     /// <summary>
     /// The second tab gets only an entered path and has no completion path of its own here.
     /// </summary>
     public static readonly CxvPropertyDeclaration tab1_var_Property = CxvPropertyDeclaration.Register("tab1_var", typeof(MMWork_Input_ViewModel), new CxvTabItemProperty()  { EnteredDataPaths = { "@ENTOPT" } });
     public object tab1_var {get {return GetValue(tab1_var_Property);}}
  }
  
  public class MMWork_Input_Specif_ViewModel : MMTabPageViewModel
  {
     /// <summary>
     /// SPEED and POWER under main.Input, read through the getters below; the _1 name holds SPEED
     /// and the _0 name holds POWER.
     /// </summary>
     public static readonly CxvPropertyDeclaration MMLBUText1_1_var1_Property = CxvPropertyDeclaration.Register("MMLBUText1_1_var1", typeof(MMWork_Input_Specif_ViewModel), new CxvVariableProperty()  { DataPath="@main.Input.SPEED" });
     public object MMLBUText1_1_var1 {get {return GetValue(MMLBUText1_1_var1_Property);}}
     public static readonly CxvPropertyDeclaration MMLBUText1_0_var1_Property = CxvPropertyDeclaration.Register("MMLBUText1_0_var1", typeof(MMWork_Input_Specif_ViewModel), new CxvVariableProperty()  { DataPath="@main.Input.POWER" });
     public object MMLBUText1_0_var1 {get {return GetValue(MMLBUText1_0_var1_Property);}}
  }
  
  /// <summary>
  /// View model for the result tab template: one table variable and one tab tied to it.
  /// </summary>
  public class MMWork_Result_ViewModel : MMTabPageViewModel
  {
     public static readonly CxvPropertyDeclaration work1_Property = CxvPropertyDeclaration.Register("work1", typeof(MMWork_Result_ViewModel), new CxvVariableProperty()  { DataPath="@main.Stream Results.Table" });
     public object work1 {get {return GetValue(work1_Property);}}
     public static readonly CxvPropertyDeclaration tab0_var_Property = CxvPropertyDeclaration.Register("tab0_var", typeof(MMWork_Result_ViewModel), new CxvTabItemProperty()  { AccessibleDataPaths={ "@work1" } });
     public object tab0_var {get {return GetValue(tab0_var_Property);}}
  }
  
  public class MMWork_Result_Work_ViewModel : MMTabPageViewModel
  {
	/// <summary>
	/// Each combo option writes one fixed string to Stream Results.Display: "All streams" writes
	/// ALLSTREAMS and "Streams" writes STREAMS. Display and prompt texts are each paired with a
	/// resource key for localization.
	/// </summary>
	public static readonly CxvPropertyDeclaration cboDisplay_MultiMap_Property = CxvPropertyDeclaration.Register("cboDisplay_MultiMap", typeof(MMWork_Result_Work_ViewModel), new CxvMultiMapProperty()  { Variables = { new CxvMultiMapVariable() { Name = "cboDisplay_var1", DataPath = "@main.Stream Results.Display" } }, Options = { new CxvMultiMapOption() { Display = "All streams", DisplayResourceKey = "MMWork_Result_Work_ViewModel__CxvMultiMapOption_Display_All_streams", Value = "cboDisplay_MultiMapOption_1", Prompt = "Display all streams", PromptResourceKey = "MMWork_Result_Work_ViewModel__CxvMultiMapOption_Prompt_Display_all_streams", Values = { new CxvMultiMapValue() { Variable = "cboDisplay_var1", Value = "ALLSTREAMS" } } }, new CxvMultiMapOption() { Display = "Streams", DisplayResourceKey = "MMWork_Result_Work_ViewModel__CxvMultiMapOption_Display_Streams", Value = "cboDisplay_MultiMapOption_2", Prompt = "Enter desired streams", PromptResourceKey = "MMWork_Result_Work_ViewModel__CxvMultiMapOption_Prompt_Enter_desired_streams", Values = { new CxvMultiMapValue() { Variable = "cboDisplay_var1", Value = "STREAMS" } } } } });
    public object cboDisplay_MultiMap {get {return GetValue(cboDisplay_MultiMap_Property);}}
    /// <summary>
    /// The two header bindings read columns #4 and #3 of the table exposed as a unit set rather
    /// than as a value.
    /// </summary>
    public static readonly CxvPropertyDeclaration MMTextBox1_var1_Property = CxvPropertyDeclaration.Register("MMTextBox1_var1", typeof(MMWork_Result_Work_ViewModel), new CxvVariableProperty()  { ExposeAs = CxvVariableTypeCode.UnitSet, DataPath="@main.Stream Results.Table.#4" });
    public object MMTextBox1_var1 {get {return GetValue(MMTextBox1_var1_Property);}}
    public static readonly CxvPropertyDeclaration txtTablelab_var1_Property = CxvPropertyDeclaration.Register("txtTablelab_var1", typeof(MMWork_Result_Work_ViewModel), new CxvVariableProperty()  { ExposeAs = CxvVariableTypeCode.UnitSet, DataPath="@main.Stream Results.Table.#3" });
    public object txtTablelab_var1 {get {return GetValue(txtTablelab_var1_Property);}}
    /// <summary>
    /// Each label re-reads the id attribute of one table child, #3 through #7, on every get and
    /// converts it to a string; nothing is cached.
    /// </summary>
    public string label1 {get {return CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#3", "id"));}}
    public string label2 {get {return CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#4", "id"));}}
    public string label3 {get {return CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#5", "id"));}}
    public string label4 {get {return CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#6", "id"));}}
    public string label5 {get {return CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#7", "id"));}}

    public class grdWork_GridData_ItemTemplate : MMViewModel
    {
	public static readonly CxvPropertyDeclaration MMTextBox2_var1_Property = CxvPropertyDeclaration.Register("MMTextBox2_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData_ItemTemplate), new CxvVariableProperty()  { DataPath="@main.Stream Results.Table.#4.@col" });
    public object MMTextBox2_var1 {get {return GetValue(MMTextBox2_var1_Property);}}
    /// <summary>
    /// Unlike its counterpart in the second template, this column is explicitly exposed as a value.
    /// </summary>
    public static readonly CxvPropertyDeclaration txtTableVar_var1_Property = CxvPropertyDeclaration.Register("txtTableVar_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData_ItemTemplate), new CxvVariableProperty()  { DataPath="@main.Stream Results.Table.#3.@col", ExposeAs = CxvVariableTypeCode.Value });
    public object txtTableVar_var1 {get {return GetValue(txtTableVar_var1_Property);}}
    /// <summary>
    /// Column #0 goes through a custom tooltip property and is exposed as a variable property, not
    /// as a value.
    /// </summary>
    public static readonly CxvPropertyDeclaration cboSubstream_var1_Property = CxvPropertyDeclaration.Register("cboSubstream_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData_ItemTemplate), new CxvCustomTooltipProperty()  { DataPath="@main.Stream Results.Table.#0.@col", ExposeAs = CxvVariableTypeCode.VariableProperty });
    public object cboSubstream_var1 {get {return GetValue(cboSubstream_var1_Property);}}
    }
  
    /// <summary>
    /// Row template for the second grid: the same columns as the first template plus #5, #6 and #7.
    /// </summary>
    public class grdWork_GridData2_ItemTemplate : MMViewModel
    {
	public static readonly CxvPropertyDeclaration MMTextBox2_var1_Property = CxvPropertyDeclaration.Register("MMTextBox2_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData2_ItemTemplate), new CxvVariableProperty()  { DataPath="@main.Stream Results.Table.#4.@col" });
    public object MMTextBox2_var1 {get {return GetValue(MMTextBox2_var1_Property);}}
    public static readonly CxvPropertyDeclaration txtTableVar_var1_Property = CxvPropertyDeclaration.Register("txtTableVar_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData2_ItemTemplate), new CxvVariableProperty()  { DataPath="@main.Stream Results.Table.#3.@col" });
    public object txtTableVar_var1 {get {return GetValue(txtTableVar_var1_Property);}}
    public static readonly CxvPropertyDeclaration MMTextBox3_var1_Property = CxvPropertyDeclaration.Register("MMTextBox3_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData2_ItemTemplate), new CxvVariableProperty()  { DataPath="@main.Stream Results.Table.#5.@col" });
    public object MMTextBox3_var1 {get {return GetValue(MMTextBox3_var1_Property);}}
    public static readonly CxvPropertyDeclaration MMTextBox4_var1_Property = CxvPropertyDeclaration.Register("MMTextBox4_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData2_ItemTemplate), new CxvVariableProperty()  { DataPath="@main.Stream Results.Table.#6.@col" });
    public object MMTextBox4_var1 {get {return GetValue(MMTextBox4_var1_Property);}}
    public static readonly CxvPropertyDeclaration MMTextBox5_var1_Property = CxvPropertyDeclaration.Register("MMTextBox5_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData2_ItemTemplate), new CxvVariableProperty()  { DataPath="@main.Stream Results.Table.#7.@col" });
    public object MMTextBox5_var1 {get {return GetValue(MMTextBox5_var1_Property);}}
    public static readonly CxvPropertyDeclaration cboSubstream_var1_Property = CxvPropertyDeclaration.Register("cboSubstream_var1", typeof(MMWork_Result_Work_ViewModel.grdWork_GridData2_ItemTemplate), new CxvCustomTooltipProperty()  { DataPath="@main.Stream Results.Table.#0.@col", ExposeAs = CxvVariableTypeCode.VariableProperty });
    public object cboSubstream_var1 {get {return GetValue(cboSubstream_var1_Property);}}
    }
  
	public static readonly CxvPropertyDeclaration grdWork_GridData_Property = CxvPropertyDeclaration.Register("grdWork_GridData", typeof(MMWork_Result_Work_ViewModel), new CxvVectorProperty()  { IndexBasis = new CxvChildCountIndexBasis() { Name = "col", DataPath = "@main.Stream Results.Table.#0", UseChildId = true }, ItemType = typeof(grdWork_GridData_ItemTemplate) });
    public object grdWork_GridData {get {return GetValue(grdWork_GridData_Property);}}
	/// <summary>
	/// Same row source as the first grid, so both grids have the same rows and differ only in the
	/// columns their templates read.
	/// </summary>
	public static readonly CxvPropertyDeclaration grdWork_GridData2_Property = CxvPropertyDeclaration.Register("grdWork_GridData2", typeof(MMWork_Result_Work_ViewModel), new CxvVectorProperty()  { IndexBasis = new CxvChildCountIndexBasis() { Name = "col", DataPath = "@main.Stream Results.Table.#0", UseChildId = true }, ItemType = typeof(grdWork_GridData2_ItemTemplate) });
    public object grdWork_GridData2 {get {return GetValue(grdWork_GridData2_Property);}}
    
	/// <summary>
	/// Both visibilities start collapsed, so neither layout shows until the first OnUpdateData
	/// picks one.
	/// </summary>
	private System.Windows.Visibility _RegularVisibility = System.Windows.Visibility.Collapsed;
    /// <summary>
    /// The setter raises PropertyChanged on every assignment, even when the value does not change.
    /// </summary>
    public System.Windows.Visibility RegularVisibility { get { return this._RegularVisibility; } set { this._RegularVisibility = value; this.OnPropertyChanged("RegularVisibility"); } }
    
    
    
    private System.Windows.Visibility _BatchVisibility = System.Windows.Visibility.Collapsed;
    public System.Windows.Visibility BatchVisibility { get { return this._BatchVisibility; } set { this._BatchVisibility = value; this.OnPropertyChanged("BatchVisibility"); } }

    
    /// <summary>
    /// Chooses the layout from the id of column #5, then hands over to the base class update.
    /// </summary>
    protected override void OnUpdateData()
    {
		// Only the initial update decides; later updates keep the first choice even if the id of
		// column #5 changes.
		if (this.IsInitialUpdate)
		{
			// An id that converts to null or an empty string selects the regular layout; any other
			// id selects the batch layout.
			if (String.IsNullOrEmpty(CxsConverter.ValueToString(ExpandDataPathAndGet("@main.Stream Results.Table.#5", "id"))))
			{
				this.RegularVisibility = System.Windows.Visibility.Visible;
				this.BatchVisibility= System.Windows.Visibility.Collapsed;
			}
			else
			{
				this.RegularVisibility = System.Windows.Visibility.Collapsed;
				this.BatchVisibility = System.Windows.Visibility.Visible;
			}
		}
        // Runs on every update, initial or not, after any layout choice has been made.
        base.OnUpdateData();
    }
  }
}
