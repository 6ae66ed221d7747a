/*
 * Checks the solid input forms and the particle size distribution form of a material stream, using
 * TestStream to build stream S1 in a data tree and record the requests the forms send to the host.
 * Solid tests start from SolidStream, add markers with PrepareSubstreams or Set, open a view
 * model, and then read either the chosen substream or the host requests. Those requests accumulate
 * in order, so indexes 0, 1 and 2 follow the sequence of commands run. Stratt tests build a
 * two-row distribution at a fixed setup path, edit it through the view model, and check what
 * cancel, mesh and update write back and send.
 */
using System.Collections.Generic;
using System.Linq;
using BelneLia.AspenCxs.CxsViewModel.ViewData;
using BelneLia.LanroVex.MMControls.CompositeEvents;
using BelneLia.LanroVex.MMForms.Streams.Material;
using Xunit;
using static BelneLia.LanroVex.MMForms.Streams.Tests.TestStream;

namespace BelneLia.LanroVex.MMForms.Streams.Tests
{
    public class MaterialSolidTests
    {
        /// <summary>
        /// A stream in container H1 with the blank first substream and two solid substreams of
        /// the type, each with an empty PSD ID and temperature.
        /// </summary>
        private static TestStream SolidStream(string type)
        {
            // The container H1 is why host arguments and plot titles in later tests read H1.S1.
            // The MIXED substream gets type ProductStreams, so only SOL1 and SOL2 carry the solid
            // type under test.
            var stream = new TestStream().Set("", "H1", "container").Set("Input.NPHASE.MIXED", "ProductStreams", "type");
            foreach (string id in new[] { "SOL1", "SOL2" })
            {
                // Empty PSD ID and temperature values are the unmarked state, which
                // PrepareSubstreams overwrites for one chosen substream.
                stream.Set("Input.NPHASE." + id, type, "type").Set("Input.PSDID." + id, "").Set("Input.TEMP." + id, "");
            }
            return stream;
        }

        /// <summary>
        /// Each row marks only SOL2, and with only one condition, so each rule is shown alone: SOL2
        /// wins when incomplete, when it has a PSD or when it has a temperature, and with no mark
        /// the choice falls to SOL1. No row sets two conditions, so their precedence is not
        /// exercised.
        /// </summary>
        [Theory]
        [InlineData("SOL2", "", "", "SOL2")]
        [InlineData("", "SOL2", "", "SOL2")]
        [InlineData("", "", "SOL2", "SOL2")]
        [InlineData("", "", "", "SOL1")]
        public void ConvSol_PicksAnIncompleteSubstreamElseOneWithAPsdElseOneWithATemperatureElseTheFirst(string incomplete, string withPsd, string withTemperature, string expected)
        {
            var stream = SolidStream("CISolid");
            // CNVSPEC2 is the completion node the conventional form reads; the non-conventional
            // test uses NCSPEC2 instead.
            PrepareSubstreams(stream, "CNVSPEC2", incomplete, withPsd, withTemperature);
            var viewModel = stream.Open<MMMaterial_Input_ConvSol_ViewModel>();

            Assert.Equal(expected, Value(viewModel.mnbSubstream_target));
        }

        [Theory]
        [InlineData("SOL2", "", "", "SOL2")]
        [InlineData("", "SOL2", "", "SOL2")]
        [InlineData("", "", "SOL2", "SOL2")]
        [InlineData("", "", "", "SOL1")]
        public void NCSolid_PicksAnIncompleteSubstreamElseOneWithAPsdElseOneWithATemperatureElseTheFirst(string incomplete, string withPsd, string withTemperature, string expected)
        {
            var stream = SolidStream("NonConvSolids");
            PrepareSubstreams(stream, "NCSPEC2", incomplete, withPsd, withTemperature);
            var viewModel = stream.Open<MMMaterial_Input_NCSolid_ViewModel>();

            Assert.Equal(expected, Value(viewModel.mnbSubstream_target));
        }

        [Fact]
        public void SolidForms_KeepTheSubstreamTheyAreOpenedOn()
        {
            var convSol = SolidStream("CISolid");
            // SOL1 is marked incomplete, so it would be picked without a parameter; opening with
            // CONVSUBID or NCSUBID set to SOL2 keeps SOL2 anyway.
            PrepareSubstreams(convSol, "CNVSPEC2", "SOL1", "", "");
            Assert.Equal("SOL2", Value(convSol.Open<MMMaterial_Input_ConvSol_ViewModel>(("CONVSUBID", "SOL2")).mnbSubstream_target));

            var ncSolid = SolidStream("NonConvSolids");
            PrepareSubstreams(ncSolid, "NCSPEC2", "SOL1", "", "");
            Assert.Equal("SOL2", Value(ncSolid.Open<MMMaterial_Input_NCSolid_ViewModel>(("NCSUBID", "SOL2")).mnbSubstream_target));
        }

        /// <summary>
        /// Leaves a condition unset when its argument is empty. Otherwise a completion value "0"
        /// marks the substream incomplete, PSD ID PSD1 gives it a PSD, and 300.0 gives it a
        /// temperature.
        /// </summary>
        private static void PrepareSubstreams(TestStream stream, string completionNode, string incomplete, string withPsd, string withTemperature)
        {
            if (incomplete != "")
            {
                stream.Set("CC Nodes." + completionNode + "." + incomplete, "0");
            }
            if (withPsd != "")
            {
                stream.Set("Input.PSDID." + withPsd, "PSD1");
            }
            if (withTemperature != "")
            {
                stream.Set("Input.TEMP." + withTemperature, 300.0);
            }
        }

        [Fact]
        public void ConvSol_CreatesWeightFractionsForContainerDotStreamAndEditsThePsd()
        {
            // PSD1 on SOL1 gives the edit command a distribution to open; with both completion
            // nodes at "1", CanExecute is true.
            var stream = SolidStream("CISolid").Set("Input.PSDID.SOL1", "PSD1").Set("CC Nodes.PSD9.SOL1", "1").Set("CC Nodes.CNVPSD1.SOL1", "1");
            var viewModel = stream.Open<MMMaterial_Input_ConvSol_ViewModel>();

            Assert.True(viewModel.cmdCreateWtFrac_Command.CanExecute(null));
            viewModel.cmdCreateWtFrac_Command.Execute(null);
            // The first request carries the container-qualified name H1.S1, the substream and the
            // literal STREAM. The plot wizard follows as the second request, pointed at SOL1's
            // substream attribute node.
            Assert.Equal(new object[] { "H1.S1", "SOL1", "STREAM" }, stream.Host.Requests[0].Arguments);
            var plot = (DisplayPlotWizardEventArgs)stream.Host.Requests[1].Arguments[0];
            Assert.Equal(TestStream.Main + ".Input.SUBSATT.SOL1", plot.DataPath);
            Assert.Equal("H1.S1 Inlet PSD Curve", plot.Title);

            Assert.True(viewModel.cmdEdit_Command.CanExecute(null));
            viewModel.cmdEdit_Command.Execute(null);
            // The edit form comes third and receives PSD1's full setup path as main0, built from
            // the PSD ID set on SOL1.
            var form = (DisplayFormEventArgs)stream.Host.Requests[2].Arguments[0];
            Assert.Equal("MMMaterial.MMMaterial_Input_Stratt", form.FormProgId);
            Assert.Equal("Top.appModelV8.Setup.Stream-Class.Subs-Attr.PSD1", form.Parameters["main0"]);
        }

        [Fact]
        public void NCSolid_CreatesWeightFractionsForContainerDotStreamAndEditsThePsd()
        {
            // Unlike the conventional case, PSD9 is "0" here, and CanExecute reports false.
            var stream = SolidStream("NonConvSolids").Set("Input.PSDID.SOL1", "PSD1").Set("CC Nodes.PSD9.SOL1", "0").Set("CC Nodes.NCPSD1.SOL1", "1");
            var viewModel = stream.Open<MMMaterial_Input_NCSolid_ViewModel>();

            Assert.False(viewModel.cmdCreateWtFrac_Command.CanExecute(null));
            // Execute still sends both requests, so the command does not check CanExecute itself.
            viewModel.cmdCreateWtFrac_Command.Execute(null);
            Assert.Equal(new[] { "SMcreatwtfrac", "DisplayPlotWizard" }, stream.Requests);
            Assert.Equal("H1.S1", stream.Host.Requests[0].Arguments[0]);
            Assert.Equal("H1.S1 Inlet PSD Curve", ((DisplayPlotWizardEventArgs)stream.Host.Requests[1].Arguments[0]).Title);

            viewModel.cmdEdit_Command.Execute(null);
            Assert.Equal("Top.appModelV8.Setup.Stream-Class.Subs-Attr.PSD1", ((DisplayFormEventArgs)stream.Host.Requests[2].Arguments[0]).Parameters["main0"]);
        }

        private const string Psd = "Top.appModelV8.Setup.Stream-Class.Subs-Attr.PSD1";

        /// <summary>
        /// Builds an equidistant PSD with two intervals over 0 to 100 mu. Row 1 spans
        /// PARTICLESIZE.1 to PARTICLESIZ2.1 (0 to 50) and row 2 spans 50 to 100, which is why the
        /// grid's upper column reads 50 and 100.
        /// </summary>
        private static TestStream StrattStream()
        {
            // Only the constructor's empty container is set, so host arguments name the stream as
            // plain S1 rather than H1.S1.
            var stream = new TestStream();
            var root = stream.Provider.Root;
            root.Set(Psd, "display_name", "PSD1");
            root.Set(Psd + ".Input.TYPE", "value", "EQUIDISTANT");
            root.Set(Psd + ".Input.INTERVALS", "value", 2);
            root.Set(Psd + ".Input.LOWER", "value", 0.0).SetAttribute("uom", "mu");
            root.Set(Psd + ".Input.UPPER", "value", 100.0).SetAttribute("uom", "mu");
            root.Set(Psd + ".Input.PARTICLESIZE", "uom", "mu");
            root.Set(Psd + ".Input.PARTICLESIZ2", "uom", "mu");
            root.Set(Psd + ".Input.PARTICLESIZE.1", "value", 0.0);
            root.Set(Psd + ".Input.PARTICLESIZE.2", "value", 50.0);
            root.Set(Psd + ".Input.PARTICLESIZ2.1", "value", 50.0);
            root.Set(Psd + ".Input.PARTICLESIZ2.2", "value", 100.0);
            root.Set(Psd + ".Input.INTERVAL.1", "value", 1);
            root.Set(Psd + ".Input.INTERVAL.2", "value", 2);
            root.Set(Psd + ".Input.GMESH", "value", "NO");
            return stream;
        }

        [Fact]
        public void Stratt_CancelWritesBackWhatWasReadOnOpenThenClosesAndUpdatesAll()
        {
            var stream = StrattStream();
            var viewModel = stream.Open<MMMaterial_Input_Stratt_ViewModel>(("main0", Psd));
            var rows = Items<MMMaterial_Input_Stratt_ViewModel.grdAttribute_GridData_ItemTemplate>(viewModel.grdAttribute_GridData);
            Assert.Equal(new object[] { 50.0, 100.0 }, rows.Select(r => Value(r.MMLBUText1_upper)));

            ((CxvMultiMapPropertyData)viewModel.MMComboBox1_MultiMap).Value = "MMComboBox1_MultiMapOption_4";
            ((CxvVariableData)viewModel.txtUpper_var).Value = 200.0;
            ((CxvVariableData)rows[1].lbtuLower_Lower).Value = 70.0;
            ((CxvVariableData)rows[0].MMLBUText1_upper).Value = 40.0;
            // Changing the unit straight in the tree, outside the view model, checks that cancel
            // also restores attributes other than value.
            stream.Provider.Find(Psd + ".Input.PARTICLESIZE").SetAttribute("uom", "mm");
            viewModel.cmdCancel_Command.Execute(null);

            // Every edit is undone: the type, the upper bound, row 2's lower bound (70 back to 50)
            // and row 1's upper bound (40 back to 50) all return to their opened values.
            Assert.Equal("EQUIDISTANT", stream.Provider.Find(Psd + ".Input.TYPE").GetAttribute("value"));
            Assert.Equal(100.0, stream.Provider.Find(Psd + ".Input.UPPER").GetAttribute("value"));
            Assert.Equal(50.0, stream.Provider.Find(Psd + ".Input.PARTICLESIZE.2").GetAttribute("value"));
            Assert.Equal(50.0, stream.Provider.Find(Psd + ".Input.PARTICLESIZ2.1").GetAttribute("value"));
            Assert.Equal("mu", stream.Provider.Find(Psd + ".Input.PARTICLESIZE").GetAttribute("uom"));
            // Cancel sends SMupdatepsd twice, with 0 and then 2 as the last argument, before
            // closing and updating all.
            Assert.Equal(new[] { "SMupdatepsd", "SMupdatepsd", "CloseForm", "UpdateAll" }, stream.Requests);
            Assert.Equal(new object[] { "S1", "PSD1", "STREAM", 0 }, stream.Host.Requests[0].Arguments);
            Assert.Equal(new object[] { "S1", "PSD1", "STREAM", 2 }, stream.Host.Requests[1].Arguments);
        }

        [Fact]
        public void Stratt_CancelRestoresTheRowsAfterARowWithNoSizeBound()
        {
            var stream = StrattStream();
            // Blanking row 1's lower bound leaves a row with no size bound. The asserts then check
            // that row 2 is still restored after it, both its edited lower bound and its untouched
            // upper bound of 100.
            stream.Provider.Root.Set(Psd + ".Input.PARTICLESIZE.1", "value", "");
            var viewModel = stream.Open<MMMaterial_Input_Stratt_ViewModel>(("main0", Psd));
            var rows = Items<MMMaterial_Input_Stratt_ViewModel.grdAttribute_GridData_ItemTemplate>(viewModel.grdAttribute_GridData);

            ((CxvVariableData)rows[1].lbtuLower_Lower).Value = 70.0;
            viewModel.cmdCancel_Command.Execute(null);

            Assert.Equal(50.0, stream.Provider.Find(Psd + ".Input.PARTICLESIZE.2").GetAttribute("value"));
            Assert.Equal(100.0, stream.Provider.Find(Psd + ".Input.PARTICLESIZ2.2").GetAttribute("value"));
        }

        [Fact]
        public void Stratt_MeshPulsesGmeshAndUpdatePsdClosesAndUpdatesAll()
        {
            var stream = StrattStream();
            var viewModel = stream.Open<MMMaterial_Input_Stratt_ViewModel>(("main0", Psd));
            var written = new List<object>();
            // Records GMESH on each DataChanged event, so the list shows every value written and
            // not only the final one.
            stream.Provider.DataChanged += (sender, e) => written.Add(stream.Provider.Find(Psd + ".Input.GMESH").GetAttribute("value"));

            viewModel.cmdCreateMesh_Command.Execute(null);
            // CreateMesh writes YES then NO, leaving GMESH as it started. It sends no host
            // request, since the requests checked next hold only the update's three.
            Assert.Equal(new object[] { "YES", "NO" }, written);
            viewModel.cmdUpdatePSD_Command.Execute(null);
            Assert.Equal(new[] { "SMupdatepsd", "CloseForm", "UpdateAll" }, stream.Requests);
        }
    }
}
