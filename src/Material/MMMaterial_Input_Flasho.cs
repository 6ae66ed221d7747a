/*
 * Defines a tab page whose partial class pairs its markup with MMMaterial_Input_Flasho_ViewModel
 * by recording that type on the base class before loading the component.
 */
namespace BelneLia.LanroVex.MMForms.Streams.Material {
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// MMMaterial_Input_Flasho
    /// </summary>
    [System.Runtime.InteropServices.ProgId("MMMaterial.MMMaterial_Input_Flasho")]
    public partial class MMMaterial_Input_Flasho : BelneLia.LanroVex.MMControls.MMTabPage {

        /// <summary>
        /// The view model type is set before InitializeComponent, so it is already assigned while
        /// the markup loads.
        /// </summary>
        public MMMaterial_Input_Flasho() {
            base.ViewModelType = typeof(MMMaterial_Input_Flasho_ViewModel);
            this.InitializeComponent();
        }
    }
}
