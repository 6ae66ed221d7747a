/*
 * Checks the material result pages: how the main result path is derived from the main node, when
 * the page is usable, and how the streams table page behaves. Usability is set up before Open from
 * three inputs: the Stream Results.Table node, the answer of the CanEnableUIThreadInEngSim custom
 * action, and the solver run state.
 */
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel.ViewData;
using BelneLia.LanroVex.MMForms.Streams.Material;
using Xunit;

namespace BelneLia.LanroVex.MMForms.Streams.Tests
{
    public class MaterialResultTests
    {
        /// <summary>
        /// InvokeAction reads an action's answer from the value of this node, so the tests set the
        /// answer by writing here.
        /// </summary>
        private const string Action = "Top.appModelV8.Custom Actions.CanEnableUIThreadInEngSim";

        [Theory]
        [InlineData("Top.appModelV8.Data.Results Summary", "Top.appModelV8.Data")]
        [InlineData("Top.appModelV8.Results Summary", "Top.appModelV8")]
        [InlineData("Top.appModelV8.Data.Streams.S1", "Top.appModelV8.Data")]
        [InlineData("Top.appModelV8.Data", "Top.appModelV8")]
        public void Result_MainResultFollowsTheKindOfMainNode(string main, string expected)
        {
            var viewModel = new TestStream().Open<MMMaterial_Result_ViewModel>(("main", main));

            // A Results Summary main maps to its parent, a stream under Data maps to Data, and
            // Data itself maps to its parent; for example, Top.appModelV8.Data.Streams.S1 gives
            // Top.appModelV8.Data.
            Assert.Equal(expected, viewModel.ExpandDataPath("@main_result"));
        }

        [Theory]
        [InlineData(true, true, false, true)]
        [InlineData(true, false, false, false)]
        [InlineData(false, true, false, false)]
        [InlineData(false, false, true, true)]
        public void Result_UsableDuringARunOnlyWhenTheCustomActionAllowsElseOnlyWithResults(bool running, bool allowed, bool results, bool expected)
        {
            var stream = new TestStream().Set("Stream Results.Table", results ? 1 : 0);
            stream.Provider.Root.Set(Action, "value", allowed);
            stream.Provider.Case.Solver.RunState = running ? CxsSolverRunState.kSolverRunning : CxsSolverRunState.kSolverIdle;
            var viewModel = stream.Open<MMMaterial_Result_ViewModel>();

            // While the solver is running only the action's answer counts and results are ignored;
            // when it is idle only results count, so the last row gives true even with the action
            // unset.
            Assert.Equal(expected, viewModel.IsMaterialFormAccessible);
            // HasMaterialResultsToDisplay follows the Table node alone, whatever the run state.
            Assert.Equal(results, viewModel.HasMaterialResultsToDisplay);
        }

        [Fact]
        public void Result_AStartedRunMakesThePageUsableWithoutAnUpdate()
        {
            var stream = new TestStream();
            stream.Provider.Root.Set(Action, "value", true);
            var viewModel = stream.Open<MMMaterial_Result_ViewModel>();
            Assert.False(viewModel.IsMaterialFormAccessible);

            stream.Provider.Case.Solver.RunState = CxsSolverRunState.kSolverRunning;
            // Changing the run state after opening is enough, with no update call, and the check
            // reaches the host as an InvokeAction request.
            Assert.True(viewModel.IsMaterialFormAccessible);
            Assert.Contains("InvokeAction", stream.Requests);
        }

        [Fact]
        public void ResultMateri_StreamsStoresDefaultAndTheTableButtonOpensTheStreamTable()
        {
            var stream = new TestStream().Set("Stream Results.Display", "ALLSTREAMS").Set("Stream Results.Table", 1)
                .Set("Stream Results.Table.Stream.S1", "S1").Set("Stream Results.Table.Temperature.S1", 25.0);
            var viewModel = stream.Open<MMMaterial_Result_Materi_ViewModel>();
            // Opening the page replaces ALLSTREAMS with DEFAULT.
            Assert.Equal("DEFAULT", stream.Get("Stream Results.Display"));
            Assert.True(viewModel.IsMaterialFormAccessible);
            var rows = TestStream.Items<MMMaterial_Result_Materi_ViewModel.grdStreams_GridData_ItemTemplate>(viewModel.grdStreams_GridData);
            var cell = TestStream.Items<MMMaterial_Result_Materi_ViewModel.grdStreams_GridData_ItemTemplate_inner_ItemTemplate>(rows[1].inner)[0];
            // The value sits in the first inner cell of the second row and comes from
            // Temperature.S1.
            Assert.Equal(25.0, TestStream.Value(cell.txtTable_var1));

            var display = (CxvMultiMapPropertyData)viewModel.cboDisplay_MultiMap;
            display.Value = "cboDisplay_MultiMapOption_1";
            Assert.Equal("ALLSTREAMS", stream.Get("Stream Results.Display"));
            display.Value = "cboDisplay_MultiMapOption_2";
            // Option 1 stores ALLSTREAMS and option 2 stores DEFAULT.
            Assert.Equal("DEFAULT", stream.Get("Stream Results.Display"));

            Assert.True(viewModel.cbtStreamTable_Command.CanExecute(null));
            viewModel.cbtStreamTable_Command.Execute(null);
            // The first host request carries show true and the Stream Results path under Main,
            // which are the arguments of a Birdcage request.
            Assert.Equal(new object[] { true, TestStream.Main + ".Stream Results" }, stream.Host.Requests[0].Arguments);
        }

        [Fact]
        public void ResultMateri_TheTableButtonIsDisabledOnceTheTableHasMoreThanOneColumn()
        {
            var stream = new TestStream().Set("Stream Results.Display", "ALLSTREAMS")
                .Set("Stream Results.Table.Stream.S1", "S1").Set("Stream Results.Table.Stream.S2", "S2");
            var viewModel = stream.Open<MMMaterial_Result_Materi_ViewModel>();

            // Two Stream columns, S1 and S2, are enough to disable the table button.
            Assert.False(viewModel.cbtStreamTable_Command.CanExecute(null));
            // With no Table value set and the solver idle, the page is not usable either.
            Assert.False(viewModel.IsMaterialFormAccessible);
        }
    }
}
