/*
 * Checks the material stream input pages against a TestStream, mostly on nodes keyed by substream,
 * such as Input.TEMP.MIXED. A page either waits for a substream chosen in its selector, staying
 * disabled until then, or gets one as the SUBSTRID parameter when opened. Buttons are checked
 * through the host: each command adds an MMHostRequest to stream.Host.Requests, where a form
 * request carries its DisplayFormEventArgs as the first argument, and stream.Requests lists the
 * request names in order. MixedStream is the shared fixture: a MIXED substream with temperature,
 * pressure, total flow and two component flows.
 */
using System.Linq;
using BelneLia.AspenCxs.CxsViewModel.ViewData;
using BelneLia.LanroVex.MMControls.CompositeEvents;
using BelneLia.LanroVex.MMForms.Streams.Material;
using BelneLia.LanroVex.MMForms.Streams.ViewModels;
using Xunit;
using static BelneLia.LanroVex.MMForms.Streams.Tests.TestStream;

namespace BelneLia.LanroVex.MMForms.Streams.Tests
{
    public class MaterialInputTests
    {
        private static TestStream MixedStream()
        {
            // The third argument names the attribute to set, here type rather than value.
            return new TestStream().Set("Input.NPHASE.MIXED", "ProductStreams", "type")
                .Set("Input.TEMP.MIXED", 25.0).Set("Input.PRES.MIXED", 1.5).Set("Input.TOTAL.MIXED", 100.0)
                .Set("Input.FLOW.MIXED.WATER", 60.0).Set("Input.FLOW.MIXED.METHANOL", 40.0);
        }

        [Fact]
        public void InputSpecif_FieldsWaitForASubstreamAndTheReferenceButtonOpensReftempOnIt()
        {
            var stream = MixedStream().Set("CC Nodes.REFT1.MIXED", 1);
            var viewModel = stream.Open<MMMaterial_Input_Specif_ViewModel>();
            // Before a substream is chosen, the spec and its field are disabled.
            Assert.False(Enabled(viewModel.spcSpec1));
            Assert.False(Enabled(viewModel.spcSpec1_var1));

            var substreams = (CxvAdvCollectionPropertyData)viewModel.mnbSubstream_display;
            // Only MIXED is offered, since it is the one substream the fixture fills.
            Assert.Equal(new[] { "MIXED" }, substreams.Items);
            substreams.SelectedItem = "MIXED";
            Assert.True(Enabled(viewModel.spcSpec1));
            Assert.Equal(25.0, Value(viewModel.spcSpec1_var1));
            var rows = Items<MMMaterial_Input_Specif_ViewModel.grdComposition_GridData_ItemTemplate>(viewModel.grdComposition_GridData);
            Assert.Equal(new object[] { 60.0, 40.0 }, rows.Select(r => Value(r.txtValue_var1)));
            // Rows keep the order in which the FLOW children were set, WATER then METHANOL, with
            // the name in one column and the flow in the other.
            Assert.Equal(new object[] { "WATER", "METHANOL" }, rows.Select(r => Value(r.txtXomponent_var1)));
            // The reference button is enabled once MIXED is chosen and REFT1.MIXED is 1.
            Assert.True(Enabled(viewModel.cmdRefTemp_var1));

            viewModel.cmdRefTemp_Command.Execute(null);
            // The button sends exactly one request, a DisplayForm whose first argument is the form
            // description.
            var form = (DisplayFormEventArgs)stream.Host.Requests.Single().Arguments[0];
            Assert.Equal("MMMaterial.MMMaterial_Reftemp", form.FormProgId);
            // SUBSTRID hands the selected substream to the opened page, which is how
            // MMMaterial_Reftemp, tested below, finds MIXED.
            Assert.Equal("MIXED", form.Parameters["SUBSTRID"]);
        }

        [Fact]
        public void FormStreamState_MainAndCompositionTabsShowTheStateAndCompositionOfTheSubstream()
        {
            var stream = MixedStream();
            // Both pages get MIXED through SUBSTRID instead of a selector, so nothing has to be
            // chosen first.
            var main = stream.Open<MMMaterial_Input_Main_ViewModel>(("SUBSTRID", "MIXED"));
            var composition = stream.Open<MMMaterial_Input_Composition_ViewModel>(("SUBSTRID", "MIXED"));

            Assert.Equal(1.5, Value(main.spcSpec1_var2));
            ((CxvVariableData)main.spcSpec1_var1).Value = 30.0;
            // The temperature write goes to the MIXED node, Input.TEMP.MIXED.
            Assert.Equal(30.0, stream.Get("Input.TEMP.MIXED"));
            // There is one row per FLOW child, and the TOTAL node feeds the separate total field.
            Assert.Equal(2, Items<object>(composition.grdComposition_GridData).Count);
            Assert.Equal(100.0, Value(composition.txtTotal_var1));
        }

        [Fact]
        public void Reftemp_CloseUpdatesAllBeforeClosing()
        {
            var stream = new TestStream().Set("Input.CONC_TREF.MIXED", 25.0).Set("CC Nodes.REFT2.MIXED", 0);
            var viewModel = stream.Open<MMMaterial_Reftemp_ViewModel>(("SUBSTRID", "MIXED"));
            // With REFT2.MIXED at 0 the field is disabled, but it still shows the stored 25.0.
            Assert.False(Enabled(viewModel.MMLBUText1_var1));
            Assert.Equal(25.0, Value(viewModel.MMLBUText1_var1));

            viewModel.cmdClose_Command.Execute(null);
            // Close asks the host for UpdateAll first and CloseForm second; UpdateAll also
            // refreshes the provider's data cache before the close request is made.
            Assert.Equal(new[] { "UpdateAll", "CloseForm" }, stream.Requests);
        }

        [Fact]
        public void InputFlasho_ValidPhasesMapThreeInputsAndUncheckedPropertiesWriteNoFlash()
        {
            // FL_OPTION starts null, which the properties checkbox shows as checked.
            var stream = new TestStream().Set("CC Nodes.NOFL.MIXED", 1)
                .Set("Input.NPHASE.MIXED", "2").Set("Input.PHASE.MIXED", "V").Set("Input.FREE_WATER.MIXED", "YES").Set("Input.FL_OPTION.MIXED", null);
            var viewModel = stream.Open<MMMaterial_Input_Flasho_ViewModel>();
            var phases = (CxvMultiMapPropertyData)viewModel.cboValidPhases_MultiMap;
            var properties = (CxvVariableData)viewModel.chkStreamProps_var1;

            Assert.True(phases.IsEnabled);
            // NPHASE 2, PHASE V and FREE_WATER YES together select option 7.
            Assert.Equal("cboValidPhases_MultiMapOption_7", phases.Value);
            phases.Value = "cboValidPhases_MultiMapOption_8";
            // One choice maps to three nodes: option 8 writes NPHASE 1, PHASE L and FREE_WATER
            // DIRTY together.
            Assert.Equal(new object[] { "1", "L", "DIRTY" }, new[] { "NPHASE", "PHASE", "FREE_WATER" }.Select(v => stream.Get("Input." + v + ".MIXED")));

            Assert.Equal(true, properties.Value);
            properties.Value = false;
            // Unchecking writes NOFLASH, and reading NOFLASH back shows the box as unchecked.
            Assert.Equal("NOFLASH", stream.Get("Input.FL_OPTION.MIXED"));
            Assert.Equal(false, properties.Value);
        }

        [Theory]
        [InlineData("", "Feed from B1", "Feed from B1")]
        [InlineData("My feed", "Feed from B1", "My feed")]
        public void InputInfo_AnEmptyDescriptionIsSeededFromTheReportOption(string entered, string reportText, string expected)
        {
            // The empty path sets the type of the stream's own node, which the read-only type
            // field then shows.
            var stream = new TestStream().Set("", "MATERIAL", "type").Set("Input.DESCRIPTION", entered);
            // The report text sits under the setup's report options, outside the stream, keyed by
            // the id S1 that is passed when opening.
            stream.Provider.Root.Set("Top.appModelV8.Data.Setup.ReportOptions.Stream-Names.Input.TEXT.S1", "value", reportText);
            var viewModel = stream.Open<MMMaterial_Input_Info_ViewModel>(("id", "S1"));

            // Opening writes the seeded text into Input.DESCRIPTION itself; an entered
            // description, as in the second row, is kept as is.
            Assert.Equal(expected, stream.Get("Input.DESCRIPTION"));
            Assert.Equal(expected, Value(viewModel.description_var));
            var type = (CxvVariableData)viewModel.streamType_var;
            Assert.Equal("MATERIAL", type.Value);
            Assert.True(type.IsReadOnly);
        }

        [Fact]
        public void InputCompat_SubstreamComponentAndAttributeChooseTheGridRows()
        {
            var stream = new TestStream().Set("Input.NPHASE.MIXED", "ProductStreams", "type")
                .Set("Input.NEL.MIXED.WATER.GENANAL", null)
                .Set("Input.ELEM.MIXED.WATER.GENANAL.1", 0.4).Set("Input.ELEM.MIXED.WATER.GENANAL.2", 0.6)
                .Set("Input.LAB.MIXED.WATER.GENANAL.1", "C").Set("Input.LAB.MIXED.WATER.GENANAL.2", "H");
            var viewModel = stream.Open<MMMaterial_Input_Compat_ViewModel>();
            var components = (CxvAdvCollectionPropertyData)viewModel.mnbComponent_var1;
            // The component selector is disabled until a substream is chosen.
            Assert.False(components.IsEnabled);

            ((CxvAdvCollectionPropertyData)viewModel.mnbSubstream_display).SelectedItem = "MIXED";
            // Choosing MIXED lists WATER, the one component that has nodes under MIXED.
            Assert.Equal(new[] { "WATER" }, components.Items);
            components.SelectedItem = "WATER";
            var attributes = (CxvAdvCollectionPropertyData)viewModel.mnbAttribute_var1;
            // WATER has a single attribute, and the test takes it without naming it.
            attributes.SelectedItem = attributes.Items.Single();
            var rows = Items<MMMaterial_Input_Compat_ViewModel.grdCompAttr_GridData_ItemTemplate>(viewModel.grdCompAttr_GridData);
            Assert.Equal(new object[] { "C", "H" }, rows.Select(r => Value(r.txtElement_var1)));
            // Rows pair LAB and ELEM by index: 1 gives C with 0.4, and 2 gives H with 0.6.
            Assert.Equal(new object[] { 0.4, 0.6 }, rows.Select(r => Value(r.txtValue_var1)));
        }

        [Fact]
        public void InputCosting_ShowsAndWritesThePrice()
        {
            var stream = new TestStream().Set("Input.PRICE", 2.5);
            var viewModel = stream.Open<MMMaterial_Input_Costing_ViewModel>();

            Assert.Equal(2.5, Value(viewModel.MMLBUText1_var1));
            ((CxvVariableData)viewModel.MMLBUText1_var1).Value = 3.0;
            // The price edit goes straight to Input.PRICE.
            Assert.Equal(3.0, stream.Get("Input.PRICE"));
        }

        [Fact]
        public void InputSubstr_ChoosingASubstreamEnablesItsAttributesAndListsItsIntervals()
        {
            var stream = new TestStream().Set("Input.INTERVAL.CISOLID.1", 1).Set("Input.INTERVAL.CISOLID.2", 2)
                .Set("Input.UPPER.CISOLID.1", 10.0).Set("Input.UPPER.CISOLID.2", 20.0).Set("Input.PSDID.CISOLID", "PSD1");
            var viewModel = stream.Open<MMMaterial_Input_Substr_ViewModel>();
            // The attribute frame stays disabled until a substream is chosen.
            Assert.False(Enabled(viewModel.fraSubstrAttr_state));

            ((CxvAdvCollectionPropertyData)viewModel.mnbSubstream_display).SelectedItem = "CISOLID";
            Assert.True(Enabled(viewModel.fraSubstrAttr_state));
            Assert.Equal("PSD1", Value(viewModel.txtAttrID_var1));
            var rows = Items<MMMaterial_Input_Substr_ViewModel.grdSubstrAttr_GridData_ItemTemplate>(viewModel.grdSubstrAttr_GridData);
            // There is one row per interval of CISOLID, each showing the UPPER value for that
            // interval, while PSDID fills the attribute id field.
            Assert.Equal(new object[] { 10.0, 20.0 }, rows.Select(r => Value(r.txtUpperlimit_var1)));
        }

        [Fact]
        public void EooptiModel_FurtherOptionsOpensAddOpt()
        {
            var stream = new TestStream().Set("Input.AUTO_COMPS", "NEVER");
            var viewModel = stream.Open<MMMaterial_Eoopti_Model_ViewModel>();
            // AUTO_COMPS NEVER shows as option 3.
            Assert.Equal("MMComboBox6_MultiMapOption_3", Value(viewModel.MMComboBox6_MultiMap));

            viewModel.cmdAddOpt_Command.Execute(null);
            var form = (DisplayFormEventArgs)stream.Host.Requests.Single().Arguments[0];
            Assert.Equal("MMMaterial.MMMaterial_AddOpt", form.FormProgId);
            // The completeness path is passed unexpanded, still starting with @main.
            Assert.Equal(new[] { "@main.CC Nodes.L2CP2" }, form.CompleteDataPaths);
        }

        [Fact]
        public void AddOpt_CloseUpdatesAllBeforeClosing()
        {
            var stream = new TestStream().Set("Input.EO_FORM", "EOPML").Set("CC Nodes.L2CP1", 0);
            var viewModel = stream.Open<MMMaterial_AddOpt_ViewModel>();
            Assert.Equal("MMComboBox4_MultiMapOption_2", Value(viewModel.MMComboBox4_MultiMap));
            // With EO_FORM set to EOPML and L2CP1 at 0, MMComboBox12 is disabled.
            Assert.False(Enabled(viewModel.MMComboBox12_MultiMap));

            viewModel.cmdClose_Command.Execute(null);
            // The close order is the same as on Reftemp: UpdateAll, then CloseForm.
            Assert.Equal(new[] { "UpdateAll", "CloseForm" }, stream.Requests);
        }
    }
}
