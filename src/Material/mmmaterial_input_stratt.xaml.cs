/*
 * Three tab pages are defined, and each constructor names the view model type that backs it. The
 * view models declare static property declarations that tie controls to paths in an input data
 * tree, and each getter reads its value through GetValue. On the substream page, a selector sets
 * the SUBATTRID parameter. That parameter enables a group box and picks the grid rows, and each
 * row is keyed by a POINT child. The Reftemp page edits two values keyed by SUBSTRID, and its
 * close command runs UpdateAll before CloseForm.
 */
using System.Runtime.InteropServices;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    [ProgId("MMMaterial.MMMaterial_Input_Stratt")]
    public partial class MMMaterial_Input_Stratt : MMTabPage
    {
        public MMMaterial_Input_Stratt()
        {
            // The view model type is assigned before InitializeComponent, so it is already set
            // when the page's markup is loaded.
            ViewModelType = typeof(MMMaterial_Input_Stratt_ViewModel);
            this.InitializeComponent();
        }
    }

    public class MMMaterial_Input_Substr_ViewModel : MMTabPageViewModel
    {
        public static readonly CxvPropertyDeclaration mnbSubstream_var2_Property = CxvPropertyDeclaration.Register("mnbSubstream_var2", typeof (MMMaterial_Input_Substr_ViewModel), new CxvParameterProperty() { Parameter = "SUBATTRID" });
        public static readonly CxvPropertyDeclaration mnbSubstream_display_Property = CxvPropertyDeclaration.Register("mnbSubstream_display", typeof (MMMaterial_Input_Substr_ViewModel), new CxvAdvCollectionProperty() { DataPath = "@main.Input.INTERVAL", SelectedItemBinding = "mnbSubstream_var2.Value", CreateNewPrompt = "Substream name:", CreateNewPromptResourceKey = "MMMaterial_Input_Substr_ViewModel__CxvAdvCollectionProperty_CreateNewPrompt_Substream_name_", CompletePaths = { "PSD" } });
        /// <summary>
        /// The group box is enabled only while SUBATTRID is not null, so its fields stay disabled
        /// until an attribute has been selected.
        /// </summary>
        public static readonly CxvPropertyDeclaration fraSubstrAttr_state_Property = CxvPropertyDeclaration.Register("fraSubstrAttr_state", typeof (MMMaterial_Input_Substr_ViewModel), new CxvGroupBoxProperty() { IsEnabledCondition = new CxvLogicalTest() { Parameter = "SUBATTRID", Operator = CxvLogicalOperator.IsNotNull } });
        public static readonly CxvPropertyDeclaration txtAttrID_var1_Property = CxvPropertyDeclaration.Register("txtAttrID_var1", typeof (MMMaterial_Input_Substr_ViewModel), new CxvVariableProperty() { DataPath = "@main.Input.PSDID.@SUBATTRID" });
        public static readonly CxvPropertyDeclaration txtUnits_var1_Property = CxvPropertyDeclaration.Register("txtUnits_var1", typeof (MMMaterial_Input_Substr_ViewModel), new CxvVariableProperty() { DataPath = "@main.Input.LIMUNITS.@SUBATTRID" });

        /// <summary>
        /// The getters have no setters; each one returns whatever GetValue yields for its
        /// declaration.
        /// </summary>
        public object mnbSubstream_var2
        {
            get { return GetValue(mnbSubstream_var2_Property); }
        }

        public object mnbSubstream_display
        {
            get { return GetValue(mnbSubstream_display_Property); }
        }

        public object fraSubstrAttr_state
        {
            get { return GetValue(fraSubstrAttr_state_Property); }
        }

        public object txtUnits_var1
        {
            get { return GetValue(txtUnits_var1_Property); }
        }

        public object txtAttrID_var1
        {
            get { return GetValue(txtAttrID_var1_Property); }
        }
        
        /// <summary>
        /// The grid gets one row per child counted under INTERVAL.@SUBATTRID. Because UseChildId is
        /// set, each row exposes that child's id as POINT. For example, if the selected attribute
        /// has three children, the grid shows three rows, each carrying its own child id in POINT.
        /// </summary>
        public static readonly CxvPropertyDeclaration grdSubstrAttr_GridData_Property = CxvPropertyDeclaration.Register("grdSubstrAttr_GridData", typeof (MMMaterial_Input_Substr_ViewModel), new CxvVectorProperty()
            {
                IndexBasis = new CxvChildCountIndexBasis()
                {
                    DataPath = "@main.Input.INTERVAL.@SUBATTRID",
                    Name = "POINT",
                    UseChildId = true,
                },
                ItemType = typeof (grdSubstrAttr_GridData_ItemTemplate)
            });

        public object grdSubstrAttr_GridData
        {
            get { return GetValue(grdSubstrAttr_GridData_Property); }
        }

        /// <summary>
        /// Each row template's four fields address SUBSATT, UPPER, LOWER and INTERVAL with the same
        /// SUBATTRID and POINT pair. This keeps every cell in a row on one point.
        /// </summary>
        public class grdSubstrAttr_GridData_ItemTemplate : MMViewModel
        {
            public static readonly CxvPropertyDeclaration txtFraction_var1_Property = CxvPropertyDeclaration.Register("txtFraction_var1", typeof (grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty() { DataPath = "@main.Input.SUBSATT.@SUBATTRID.@POINT" });
            public static readonly CxvPropertyDeclaration txtUpperlimit_var1_Property = CxvPropertyDeclaration.Register("txtUpperlimit_var1", typeof (grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty() { DataPath = "@main.Input.UPPER.@SUBATTRID.@POINT" });
            public static readonly CxvPropertyDeclaration txtLowerLimit_var1_Property = CxvPropertyDeclaration.Register("txtLowerLimit_var1", typeof (grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty() { DataPath = "@main.Input.LOWER.@SUBATTRID.@POINT" });
            public static readonly CxvPropertyDeclaration txtInterval_var1_Property = CxvPropertyDeclaration.Register("txtInterval_var1", typeof (grdSubstrAttr_GridData_ItemTemplate), new CxvVariableProperty() { DataPath = "@main.Input.INTERVAL.@SUBATTRID.@POINT" });

            public object txtFraction_var1
            {
                get { return GetValue(txtFraction_var1_Property); }
            }

            public object txtUpperlimit_var1
            {
                get { return GetValue(txtUpperlimit_var1_Property); }
            }

            public object txtLowerLimit_var1
            {
                get { return GetValue(txtLowerLimit_var1_Property); }
            }

            public object txtInterval_var1
            {
                get { return GetValue(txtInterval_var1_Property); }
            }
        }
    }
    
    [ProgId("MMMaterial.MMMaterial_Input_Substr")]
    public partial class MMMaterial_Input_Substr : MMTabPage
    {
        public MMMaterial_Input_Substr()
        {
            // As with the other pages, the view model type is assigned before the markup is
            // initialized.
            ViewModelType = typeof(MMMaterial_Input_Substr_ViewModel);
            this.InitializeComponent();
        }



    }

    public class MMMaterial_Reftemp_ViewModel : MMTabPageViewModel
    {
        public static readonly CxvPropertyDeclaration MMLBUText2_var1_Property = CxvPropertyDeclaration.Register("MMLBUText2_var1", typeof (MMMaterial_Reftemp_ViewModel), new CxvVariableProperty() { DataPath = "@main.Input.VOL_TREF.@SUBSTRID" });
        /// <summary>
        /// This field is enabled by a test on a path under CC Nodes keyed by SUBSTRID, and no
        /// operator is given for that test. The field on the line above has no enable condition.
        /// </summary>
        public static readonly CxvPropertyDeclaration MMLBUText1_var1_Property = CxvPropertyDeclaration.Register("MMLBUText1_var1", typeof (MMMaterial_Reftemp_ViewModel), new CxvVariableProperty() { DataPath = "@main.Input.CONC_TREF.@SUBSTRID", IsEnabledCondition = new CxvLogicalTest() { DataPath = "@main.CC Nodes.REFT2.@SUBSTRID" } });

        /// <summary>
        /// This field caches the close command so that it is created only once.
        /// </summary>
        private System.Windows.Input.ICommand _cmdClose_Command;

        public System.Windows.Input.ICommand cmdClose_Command
        {
            get
            {
                // The command is built on first read, and every later read returns the same
                // instance, so bindings always see a stable object.
                if (this._cmdClose_Command == null)
                {
                    this._cmdClose_Command = new CxvDelegateCommand<object>(cmdClose_CommandExecute);
                }
                return this._cmdClose_Command;
            }
        }
        /// <summary>
        /// UpdateAll runs first, so pending values are applied while the form is still open, and
        /// only then is the form closed.
        /// </summary>
        private void cmdClose_CommandExecute(object parameter)
        {
            this.UpdateAll();
            this.CloseForm();
        }
        public object MMLBUText2_var1
        {
            get { return GetValue(MMLBUText2_var1_Property); }
        }

        public object MMLBUText1_var1
        {
            get { return GetValue(MMLBUText1_var1_Property); }
        }
        
    }
    
    [ProgId("MMMaterial.MMMaterial_Reftemp")]
    public partial class MMMaterial_Reftemp : MMTabPage
    {
        public MMMaterial_Reftemp()
        {
            // The page is paired with the Reftemp view model before the markup loads.
            ViewModelType = typeof(MMMaterial_Reftemp_ViewModel);
            this.InitializeComponent();
        }
    }
}
