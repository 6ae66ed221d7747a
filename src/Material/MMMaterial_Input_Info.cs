/*
 * Defines a tab page that names MMMaterial_Input_Info_ViewModel as its view model type and then
 * loads its markup, following the same constructor pattern as the MMMaterial_Input_Flasho tab
 * page.
 */
namespace BelneLia.LanroVex.MMForms.Streams.Material {
    using BelneLia.AspenCxs.CxsViewModel;
    using BelneLia.LanroVex.MMControls;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// MMMaterial_Input_Info
    /// </summary>
    [System.Runtime.InteropServices.ProgId("MMMaterial.MMMaterial_Input_Info")]
    public partial class MMMaterial_Input_Info : BelneLia.LanroVex.MMControls.MMTabPage {
        
        /// <summary>
        /// ViewModelType is assigned first so that it is already in place when InitializeComponent
        /// builds the page from markup.
        /// </summary>
        public MMMaterial_Input_Info() {
            base.ViewModelType = typeof(MMMaterial_Input_Info_ViewModel);
            this.InitializeComponent();
        }
    }
}
