/*
 * A tab page that sets MMHeat_Result_Heat_ViewModel as its view model type before calling
 * InitializeComponent, and is exposed to COM under a ProgId.
 */
using BelneLia.LanroVex.MMControls;
using BelneLia.AspenCxs.CxsViewModel;

namespace BelneLia.LanroVex.MMForms.Streams.Heat
{
    [System.Runtime.InteropServices.ProgId("MMHeat.MMHeat_Result_Heat")]
	public partial class MMHeat_Result_Heat : MMTabPage
	{
		public MMHeat_Result_Heat()
		{
			ViewModelType = typeof(MMHeat_Result_Heat_ViewModel);
			InitializeComponent();
		}
	}
}
