/*
 * A tab page exposed to COM through its ProgId, which sets its view model type before building its
 * designer controls.
 */
#pragma warning disable 1591
using System.Runtime.InteropServices;
using BelneLia.LanroVex.MMControls;

namespace BelneLia.LanroVex.MMForms.Streams.Control {
    [ProgId("MMControl.MMControl_Input_Spec")]
    public partial class MMControl_Input_Spec : MMTabPage {

        public MMControl_Input_Spec() {
            ViewModelType = typeof(MMControl_Input_Spec_ViewModel); 
            InitializeComponent();
        }
    }
}
