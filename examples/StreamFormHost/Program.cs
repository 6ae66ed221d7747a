// The start: does the host program's part for one stream form. It builds a small data tree for
// one stream, creates the form whose ProgId is given on the command line (or the dialog
// FormStreamState), hands it the tree and main, shows it, and prints each request the form
// hands to the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using BelneLia.AspenCxs;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.MMControls.CompositeEvents;
using BelneLia.LanroVex.MMForms.Streams;
using Microsoft.Practices.Unity;

namespace StreamFormHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string progId = args.Length > 0 ? args[0] : "MMMaterial.MMMaterial_Input_Specif";
            var provider = new CxsProvider();
            string id = progId.StartsWith("MMHeat") ? "Q1" : progId.StartsWith("MMWork") ? "W1" : "S1";
            string main = BuildStream(provider.Root, id);
            var parameters = new Dictionary<string, object> { { "main", main }, { "id", id } };
            var host = new MMFormHost(provider);
            var application = new Application();
            host.RequestReceived += (sender, request) =>
            {
                Console.WriteLine(request.Name + "(" + string.Join("; ", request.Arguments.Select(Describe)) + ")");
                if (request.Name == "CloseForm")
                {
                    application.MainWindow?.Close();
                }
            };

            Window window;
            if (progId == nameof(FormStreamState))
            {
                // The dialog's pages take the host and the parameters from its view model.
                var context = new MMTabPageViewModel();
                parameters["SUBSTRID"] = "MIXED";
                context.Initialize(host, parameters);
                window = new FormStreamState { DataContext = context };
            }
            else
            {
                Type formType = typeof(FormStreamState).Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
                if (formType == null)
                {
                    Console.Error.WriteLine("No form has the ProgId " + progId);
                    return 1;
                }
                var form = (MMTabPage)Activator.CreateInstance(formType);
                if (form is MMTabTemplate template)
                {
                    template.UnityContainer = new Settings { { "KeepOldStreamSummaryForm", true } };
                }
                form.SetData(host, parameters);
                window = new Window { Title = progId, Content = form, Width = 640, Height = 480 };
            }
            return application.Run(window);
        }

        /// <summary>
        /// A stream of the kind its id names (S material, Q heat, W work) with a few inputs and a
        /// small results table: row #0 holds the stream columns, each later row one result.
        /// </summary>
        private static string BuildStream(CxsNode root, string id)
        {
            string main = "Top.appModelV8.Data.Streams." + id;
            root.Set(main, "display_name", id);
            root.Set(main, "container", "");
            root.Set(main, "type", id == "Q1" ? "HEAT" : id == "W1" ? "WORK" : "MATERIAL");
            root.Set(main + ".Input.DESCRIPTION", "value", "");
            root.Set("Top.appModelV8.Data.Setup.ReportOptions.Stream-Names.Input.TEXT." + id, "value", "Feed stream " + id);
            root.Set(main + ".Input.H_SCLASS", "value", "HEAT");
            root.Set(main + ".Input.DUTY", "value", 1500.0);
            root.Set(main + ".Input.TEMP", "value", 120.0);
            root.Set(main + ".Input.TEND", "value", 80.0);
            root.Set(main + ".Input.POWER", "value", 45.0);
            root.Set(main + ".Input.SPEED", "value", 3000.0);
            root.Set(main + ".Input.NPHASE.MIXED", "type", "ProductStreams");
            root.Set(main + ".Input.NPHASE.CISOLID", "type", "CISolid");
            root.Set(main + ".Input.TEMP.MIXED", "value", 25.0);
            root.Set(main + ".Input.PRES.MIXED", "value", 1.5);
            root.Set(main + ".Input.TOTFLOW.MIXED", "value", 100.0);
            root.Set(main + ".Input.FLOW.MIXED.WATER", "value", 60.0);
            root.Set(main + ".Input.FLOW.MIXED.METHANOL", "value", 40.0);
            root.Set(main + ".Stream Results.Display", "value", "ALLSTREAMS");
            root.Set(main + ".Stream Results.Table", "value", 1);
            string[] rows = { "Stream", "From", "To", "Temperature", "Pressure", "Duty" };
            object[] values = { id, "B1", "B2", 25.0, 1.5, 1500.0 };
            for (int i = 0; i < rows.Length; i++)
            {
                root.Set(main + ".Stream Results.Table." + rows[i] + "." + id, "value", values[i]);
            }
            return main;
        }

        private static string Describe(object argument)
        {
            if (argument is DisplayFormEventArgs form)
            {
                return form.FormProgId + " " + string.Join(", ", form.Parameters.Select(p => p.Key + "=" + p.Value));
            }
            if (argument is DisplayPlotWizardEventArgs plot)
            {
                return plot.Title + " " + plot.DataPath;
            }
            return Convert.ToString(argument);
        }

        /// <summary>
        /// The host's settings, handed to the tab templates.
        /// </summary>
        private sealed class Settings : Dictionary<string, object>, IUnityContainer
        {
            public object Resolve(Type type, string name)
            {
                return TryGetValue(name, out object value) ? value : null;
            }
        }
    }
}
