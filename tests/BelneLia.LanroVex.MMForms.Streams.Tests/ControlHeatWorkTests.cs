/*
 * Checks the control, heat and work stream forms by filling a TestStream with node values, opening
 * a view model on it, and then reading what it shows or writing through it. Tab status data follow
 * the CC Nodes flags and field data follow the Input nodes, and both track the nodes live: several
 * tests change a node after Open and see the view model follow. Writes go the other way, so each
 * assignment to a field or choice is checked by reading the node back with Get.
 */
using System.Linq;
using BelneLia.AspenCxs.CxsViewModel.ViewData;
using BelneLia.LanroVex.MMForms.Streams.Control;
using BelneLia.LanroVex.MMForms.Streams.Heat;
using BelneLia.LanroVex.MMForms.Streams.Work;
using Xunit;
using static BelneLia.LanroVex.MMForms.Streams.Tests.TestStream;

namespace BelneLia.LanroVex.MMForms.Streams.Tests
{
    public class ControlHeatWorkTests
    {
        [Fact]
        public void ControlInput_TabIsCompleteFromTheSpecNode()
        {
            // SPEC is 0 here, so the single tab starts incomplete.
            var stream = new TestStream().Set("CC Nodes.SPEC", 0);
            var viewModel = stream.Open<MMControl_Input_ViewModel>();
            Assert.False(((CxvStatusData)viewModel.tab0_var).IsComplete);

            // The tab reads the node each time: setting SPEC to 1 after opening flips IsComplete
            // without reopening the form.
            stream.Set("CC Nodes.SPEC", 1);
            Assert.True(((CxvStatusData)viewModel.tab0_var).IsComplete);
        }

        [Fact]
        public void ControlInputSpec_ShowsMeasuredAndManipulatedVariablesAndWritesTheSetPoint()
        {
            // The PV fields read the FVN_ block and variable nodes, and the OP fields read the
            // VARY ones.
            var stream = new TestStream().Set("Input.FVN_BLOCK", "B1").Set("Input.FVN_VARIABLE", "TEMP")
                .Set("Input.VARYBLOCK", "B2").Set("Input.VARYVARIABLE", "DUTY").Set("Input.SETPOINT", 100.0);
            var viewModel = stream.Open<MMControl_Input_Spec_ViewModel>();

            Assert.Equal("B1", Value(viewModel.PVBlock));
            Assert.Equal("TEMP", Value(viewModel.PVVariable));
            Assert.Equal("B2", Value(viewModel.OPBlock));
            Assert.Equal("DUTY", Value(viewModel.OPVariable));
            ((CxvVariableData)viewModel.lbtuSetPoint).Value = 120.0;
            // The set point edit lands on Input.SETPOINT at once, with no update request in
            // between.
            Assert.Equal(120.0, stream.Get("Input.SETPOINT"));
        }

        [Fact]
        public void HeatInput_TabStatusFollowsCompleteAccessibleAndEnteredNodes()
        {
            // LOADL and ENTNPOINT are the only flags set to 0; every other flag listed here is 1.
            var stream = new TestStream().Set("CC Nodes.MN1", 1).Set("CC Nodes.LOAD", 1).Set("CC Nodes.LOADL", 0)
                .Set("CC Nodes.ENTNPOINT", 0).Set("CC Nodes.ENTVEC", 1).Set("CC Nodes.ENTOPT", 1);
            var viewModel = stream.Open<MMHeat_Input_ViewModel>();
            var tab0 = (CxvStatusData)viewModel.tab0_var;
            var tab1 = (CxvStatusData)viewModel.tab1_var;
            var tab2 = (CxvStatusData)viewModel.tab2_var;

            Assert.True(tab0.IsComplete);
            Assert.True(tab0.IsAccessible);
            Assert.True(tab1.IsComplete);
            // Complete and accessible are separate flags: with these nodes, tab1 is complete yet
            // not accessible.
            Assert.False(tab1.IsAccessible);
            Assert.True(tab1.IsEntered);
            Assert.True(tab2.IsEntered);
            // Entered does not imply complete: tab2 is entered but still incomplete.
            Assert.False(tab2.IsComplete);
        }

        [Fact]
        public void HeatInputSpecif_StartsDisabledAndTheChoiceWritesHSclass()
        {
            var stream = new TestStream().Set("Input.H_SCLASS", "HEAT").Set("Input.DUTY", 1500.0).Set("Input.TEMP", 120.0);
            var viewModel = stream.Open<MMHeat_Input_Specif_ViewModel>();
            var choice = (CxvMultiMapPropertyData)viewModel.MMComboBox1_MultiMap;

            // The choice starts disabled, but assigning its Value below still writes the node.
            Assert.False(choice.IsEnabled);
            // H_SCLASS HEAT shows as option 1; option 2 is the LOAD choice, as the write below
            // shows.
            Assert.Equal("MMComboBox1_MultiMapOption_1", choice.Value);
            Assert.Equal(1500.0, Value(viewModel.lbtuHeat_var1));
            Assert.Equal(120.0, Value(viewModel.MMLBUText1_var1));

            choice.Value = "MMComboBox1_MultiMapOption_2";
            Assert.Equal("LOAD", stream.Get("Input.H_SCLASS"));
        }

        [Fact]
        public void HeatInputLoad_OneRowPerTvecChildPairedWithQvecByChildId()
        {
            // The QVEC children are set in reverse order so the row pairing below proves a match
            // by child id: row one gets QVEC.1 (10.0) and row two gets QVEC.2 (20.0), whatever
            // order they were added in.
            var stream = new TestStream().Set("CC Nodes.POINTS", 1).Set("Input.NPOINT", 2)
                .Set("Input.TVEC.1", 100.0).Set("Input.TVEC.2", 150.0)
                .Set("Input.QVEC.2", 20.0).Set("Input.QVEC.1", 10.0);
            var viewModel = stream.Open<MMHeat_Input_Load_ViewModel>();
            var rows = Items<MMHeat_Input_Load_ViewModel.MMScrollArea1_GridData_ItemTemplate>(viewModel.MMScrollArea1_GridData);

            // With POINTS at 1 the grid is enabled, and the spinner shows NPOINT.
            Assert.True(Enabled(viewModel.MMScrollArea1_GridData));
            Assert.Equal(2, Value(viewModel.spnNPoints_NPOINT));
            Assert.Equal(new object[] { 100.0, 150.0 }, rows.Select(r => Value(r.MMTextBox1_var1)));
            Assert.Equal(new object[] { 10.0, 20.0 }, rows.Select(r => Value(r.MMTextBox3_var1)));

            ((CxvVariableData)rows[1].MMTextBox3_var1).Value = 25.0;
            // rows[1] is child 2, so its edit goes to Input.QVEC.2 and not to QVEC.1.
            Assert.Equal(25.0, stream.Get("Input.QVEC.2"));
        }

        [Fact]
        public void HeatInputEoopti_EachChoiceWritesItsSolverInput()
        {
            var stream = new TestStream().Set("Input.SOLVE_METHOD", "OPEN-NOPERT").Set("Input.DERIV_METHOD", "").Set("Input.ALWAYS_INST", "NO");
            var viewModel = stream.Open<MMHeat_Input_Eoopti_ViewModel>();

            // OPEN-NOPERT maps to option 3; the empty DERIV_METHOD matches no option, so
            // MMComboBox1 reads null.
            Assert.Equal("MMComboBox2_MultiMapOption_3", Value(viewModel.MMComboBox2_MultiMap));
            Assert.Null(Value(viewModel.MMComboBox1_MultiMap));
            ((CxvMultiMapPropertyData)viewModel.MMComboBox1_MultiMap).Value = "MMComboBox1_MultiMapOption_3";
            ((CxvMultiMapPropertyData)viewModel.MMComboBox11_MultiMap).Value = "MMComboBox11_MultiMapOption_1";
            // Option 3 of MMComboBox1 writes UPDATE-ANALY, and option 1 of MMComboBox11 writes
            // YES.
            Assert.Equal("UPDATE-ANALY", stream.Get("Input.DERIV_METHOD"));
            Assert.Equal("YES", stream.Get("Input.ALWAYS_INST"));
        }

        [Fact]
        public void HeatResult_TableTabIsAccessibleOnlyWithResults()
        {
            var stream = new TestStream().Set("Stream Results.Table", 0);
            var viewModel = stream.Open<MMHeat_Result_ViewModel>();
            // With Table at 0, the result tab stays inaccessible.
            Assert.False(((CxvStatusData)viewModel.tab0_var).IsAccessible);

            stream.Set("Stream Results.Table", 1);
            // Setting Table to 1 after opening makes the tab accessible without reopening.
            Assert.True(((CxvStatusData)viewModel.tab0_var).IsAccessible);
        }

        [Fact]
        public void WorkInput_PowerCompletesTheFirstTabAndEntOptMarksBothEntered()
        {
            var stream = new TestStream().Set("CC Nodes.MN1", 1).Set("CC Nodes.ENTOPT", 1);
            var viewModel = stream.Open<MMWork_Input_ViewModel>();
            var tab0 = (CxvStatusData)viewModel.tab0_var;
            var tab1 = (CxvStatusData)viewModel.tab1_var;

            // These two flags alone make the first tab both complete and entered.
            Assert.True(tab0.IsComplete && tab0.IsEntered);
            Assert.True(tab1.IsEntered);
            // ENTOPT marks tab1 as entered but does not complete it.
            Assert.False(tab1.IsComplete);
        }

        [Fact]
        public void WorkInputSpecif_ShowsAndWritesPowerAndSpeed()
        {
            var stream = new TestStream().Set("Input.POWER", 45.0).Set("Input.SPEED", 3000.0);
            var viewModel = stream.Open<MMWork_Input_Specif_ViewModel>();

            Assert.Equal(45.0, Value(viewModel.MMLBUText1_0_var1));
            // POWER feeds the first field and SPEED feeds the second.
            Assert.Equal(3000.0, Value(viewModel.MMLBUText1_1_var1));
            ((CxvVariableData)viewModel.MMLBUText1_1_var1).Value = 3600.0;
            // The edit is written back to the SPEED node.
            Assert.Equal(3600.0, stream.Get("Input.SPEED"));
        }

        [Fact]
        public void WorkResult_TableTabIsAccessibleOnlyWithResults()
        {
            var stream = new TestStream();
            var viewModel = stream.Open<MMWork_Result_ViewModel>();
            // A missing Table node behaves like 0: the tab is inaccessible until the node is set.
            Assert.False(((CxvStatusData)viewModel.tab0_var).IsAccessible);

            stream.Set("Stream Results.Table", 1);
            Assert.True(((CxvStatusData)viewModel.tab0_var).IsAccessible);
        }
    }
}
