using System.Windows;
using System.Windows.Controls;

using System.Runtime.InteropServices;

using BelneLia.LanroVex.MMControls;

using BelneLia.WpfControls.Engineering.Data;

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    /// <summary>
    /// MMMaterial_Input_Compat class is the UserControl for the Component Attributes (Compat) form tab in the Input Stream State forms.
    /// </summary>
    [ProgId("MMMaterial.MMMaterial_Input_Compat")]
    public partial class MMMaterial_Input_Compat : BelneLia.LanroVex.MMControls.MMTabPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MMMaterial_Input_Compat"/> class.
        /// Sets the ViewModelType and calls InitializeComponent().
        /// </summary>
        public MMMaterial_Input_Compat()
        {
            // The view-model type is assigned before InitializeComponent so it is already set when
            // the XAML-declared controls are created and wired up.
            ViewModelType = typeof(MMMaterial_Input_Compat_ViewModel);
            // Creates the named controls declared in the XAML, such as mnbSubstream, grdCompAttr
            // and txtATotal.
            InitializeComponent();
        }
    }
}
