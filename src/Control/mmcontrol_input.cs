/*
 * A tab page that sets MMControl_Input_ViewModel as its view model type before calling
 * InitializeComponent, and is exposed to COM under a ProgId.
 */
using BelneLia.LanroVex.MMControls;
using BelneLia.AspenCxs.CxsViewModel;

namespace BelneLia.LanroVex.MMForms.Streams.Control
{
    [System.Runtime.InteropServices.ProgId("MMControl.MMControl_Input")]
	public partial class MMControl_Input : MMTabTemplate
	{
		public MMControl_Input()
		{
			ViewModelType = typeof(MMControl_Input_ViewModel);
			InitializeComponent();
		}
	}
}
