/*
 * Backs a tabbed material-results view. Its bindable values are declared once per class as static
 * CxvPropertyDeclaration entries and read per instance through GetValue. Most entries bind to data
 * paths, either under the node resolved as @main or under the fixed Output node held by
 * OutputNode; a few are named parameters, and six group other entries into tabs. On the first data
 * update the main_result parameter is resolved from the shape of the @main path, and the solid
 * entry reads through it. Every data update, and every change of the simulator's running state,
 * recomputes IsMaterialFormAccessible, which raises change notices for itself and
 * IsBatchFormAccessible.
 */
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.WpfControls.Engineering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BelneLia.LanroVex.MMForms.Streams.Material
{
    /// <summary>
    /// Derives from MMTabPageViewModel and extends its OnUpdateData, OnViewClosed and
    /// OnViewUpdateDisplayEvent hooks; each override does its own work first and then calls the
    /// base version.
    /// </summary>
    public class MMMaterial_Result_ViewModel : MMTabPageViewModel
    {
        #region Constructor(s)
        /// <summary>
        /// Subscribes to the shared SimulatorStatusHelperForControls.Default instance, so every
        /// constructed view model stays reachable from that shared event until OnViewClosed
        /// detaches it, and keeps getting running-state callbacks until then.
        /// </summary>
        public MMMaterial_Result_ViewModel()
        {
            // The handler is an instance method, so the delegate stored by the shared helper holds
            // a reference to this object.
            SimulatorStatusHelperForControls.Default.IsRunningChanged += Simulator_IsRunningChanged;
        }

        /// <summary>
        /// Only re-evaluates accessibility, so a switch between running and stopped can flip
        /// IsMaterialFormAccessible without any data update taking place.
        /// </summary>
        private void Simulator_IsRunningChanged(object sender, EventArgs e)
        {
            RefreshMaterialFormStatus();
        }

        #endregion

        #region View Property Declarations

        public static readonly CxvPropertyDeclaration mat1_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "mat1",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@main.Stream Results.Table"
                                });
        /// <summary>
        /// Like every bindable property in this class it has no setter and is typed object, so its
        /// value comes only from GetValue with the matching declaration and consumers must cast it.
        /// </summary>
        public object mat1
        {
            get
            {
                return this.GetValue(mat1_Property);
            }
        }

        /// <summary>
        /// The petro entries each bind a node directly under a path whose prefix matches the
        /// OutputNode property declared near the end of the class, so the absolute path held there
        /// decides where every petro, volume, weight and poly entry reads from. Numbering does not
        /// follow the node names, and petro1 and petro31 are declared further down.
        /// </summary>
        public static readonly CxvPropertyDeclaration petro2_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro2",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.AROMCRV"
                                });
        public object petro2
        {
            get
            {
                return this.GetValue(petro2_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro3_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro3",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.BAS-NCRV"
                                });
        public object petro3
        {
            get
            {
                return this.GetValue(petro3_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro4_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro4",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.CARBCRV"
                                });
        public object petro4
        {
            get
            {
                return this.GetValue(petro4_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro5_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro5",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.FLASHCRV"
                                });
        public object petro5
        {
            get
            {
                return this.GetValue(petro5_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro6_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro6",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.FREEZCRV"
                                });
        public object petro6
        {
            get
            {
                return this.GetValue(petro6_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro7_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro7",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.HYDROCRV"
                                });
        public object petro7
        {
            get
            {
                return this.GetValue(petro7_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro8_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro8",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.IRONCRV"
                                });
        public object petro8
        {
            get
            {
                return this.GetValue(petro8_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro9_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro9",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.KNOCKCRV"
                                });
        public object petro9
        {
            get
            {
                return this.GetValue(petro9_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro10_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro10",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.KVISCCRV"
                                });
        public object petro10
        {
            get
            {
                return this.GetValue(petro10_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro11_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro11",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.LUM-NCRV"
                                });
        public object petro11
        {
            get
            {
                return this.GetValue(petro11_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro12_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro12",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.MERCCRV"
                                });
        public object petro12
        {
            get
            {
                return this.GetValue(petro12_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro13_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro13",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.METALCRV"
                                });
        public object petro13
        {
            get
            {
                return this.GetValue(petro13_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro14_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro14",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.MOCNCRV"
                                });
        public object petro14
        {
            get
            {
                return this.GetValue(petro14_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro15_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro15",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.NAPHCRV"
                                });
        public object petro15
        {
            get
            {
                return this.GetValue(petro15_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro16_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro16",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.NICKCRV"
                                });
        public object petro16
        {
            get
            {
                return this.GetValue(petro16_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro17_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro17",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.OLEFCRV"
                                });
        public object petro17
        {
            get
            {
                return this.GetValue(petro17_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro18_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro18",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.OXYGCRV"
                                });
        public object petro18
        {
            get
            {
                return this.GetValue(petro18_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro19_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro19",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.PARACRV"
                                });
        public object petro19
        {
            get
            {
                return this.GetValue(petro19_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro20_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro20",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.POURCRV"
                                });
        public object petro20
        {
            get
            {
                return this.GetValue(petro20_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro21_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro21",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.REFICRV"
                                });
        public object petro21
        {
            get
            {
                return this.GetValue(petro21_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro22_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro22",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.ROCNCRV"
                                });
        public object petro22
        {
            get
            {
                return this.GetValue(petro22_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro23_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro23",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.RVPCRV"
                                });
        public object petro23
        {
            get
            {
                return this.GetValue(petro23_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro24_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro24",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.SMOKCRV"
                                });
        public object petro24
        {
            get
            {
                return this.GetValue(petro24_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro25_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro25",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.SULFCRV"
                                });
        public object petro25
        {
            get
            {
                return this.GetValue(petro25_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro26_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro26",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.TOT-NCRV"
                                });
        public object petro26
        {
            get
            {
                return this.GetValue(petro26_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro27_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro27",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.VANACRV"
                                });
        public object petro27
        {
            get
            {
                return this.GetValue(petro27_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro28_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro28",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.VISCCRV"
                                });
        public object petro28
        {
            get
            {
                return this.GetValue(petro28_Property);
            }
        }

        public static readonly CxvPropertyDeclaration petro29_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro29",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.VLOCKCRV"
                                });
        public object petro29
        {
            get
            {
                return this.GetValue(petro29_Property);
            }
        }

        /// <summary>
        /// Last of the contiguous petro block; petro1 and petro31 follow the volume, weight and
        /// poly entries further down.
        /// </summary>
        public static readonly CxvPropertyDeclaration petro30_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro30",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.WARMICRV"
                                });
        public object petro30
        {
            get
            {
                return this.GetValue(petro30_Property);
            }
        }

        public static readonly CxvPropertyDeclaration volume1_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "volume1",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.TBPCRV"
                                });
        public object volume1
        {
            get
            {
                return this.GetValue(volume1_Property);
            }
        }

        public static readonly CxvPropertyDeclaration volume2_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "volume2",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.D86CRV"
                                });
        public object volume2
        {
            get
            {
                return this.GetValue(volume2_Property);
            }
        }

        public static readonly CxvPropertyDeclaration volume3_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "volume3",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.D1160CRV"
                                });
        public object volume3
        {
            get
            {
                return this.GetValue(volume3_Property);
            }
        }

        public static readonly CxvPropertyDeclaration volume4_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "volume4",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.VACCRV"
                                });
        public object volume4
        {
            get
            {
                return this.GetValue(volume4_Property);
            }
        }

        public static readonly CxvPropertyDeclaration volume5_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "volume5",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.APICRV"
                                });
        public object volume5
        {
            get
            {
                return this.GetValue(volume5_Property);
            }
        }

        public static readonly CxvPropertyDeclaration volume6_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "volume6",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.GRVCRV"
                                });
        public object volume6
        {
            get
            {
                return this.GetValue(volume6_Property);
            }
        }

        public static readonly CxvPropertyDeclaration volume7_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "volume7",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.MWCRV"
                                });
        public object volume7
        {
            get
            {
                return this.GetValue(volume7_Property);
            }
        }

        public static readonly CxvPropertyDeclaration volume8_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "volume8",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.D86CRK"
                                });
        public object volume8
        {
            get
            {
                return this.GetValue(volume8_Property);
            }
        }

        public static readonly CxvPropertyDeclaration weight1_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight1",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.D86CRVWT"
                                });
        public object weight1
        {
            get
            {
                return this.GetValue(weight1_Property);
            }
        }

        public static readonly CxvPropertyDeclaration weight2_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight2",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.D1160CWT"
                                });
        public object weight2
        {
            get
            {
                return this.GetValue(weight2_Property);
            }
        }

        public static readonly CxvPropertyDeclaration weight3_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight3",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.VACCURWT"
                                });
        public object weight3
        {
            get
            {
                return this.GetValue(weight3_Property);
            }
        }

        public static readonly CxvPropertyDeclaration weight4_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight4",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.APICRVWT"
                                });
        public object weight4
        {
            get
            {
                return this.GetValue(weight4_Property);
            }
        }

        public static readonly CxvPropertyDeclaration weight5_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight5",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.GRVCRVWT"
                                });
        public object weight5
        {
            get
            {
                return this.GetValue(weight5_Property);
            }
        }

        public static readonly CxvPropertyDeclaration weight6_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight6",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.MWCRVWT"
                                });
        public object weight6
        {
            get
            {
                return this.GetValue(weight6_Property);
            }
        }

        public static readonly CxvPropertyDeclaration weight7_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight7",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.D86WTCRK"
                                });
        public object weight7
        {
            get
            {
                return this.GetValue(weight7_Property);
            }
        }

        public static readonly CxvPropertyDeclaration weight8_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight8",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.D2887CRV"
                                });
        public object weight8
        {
            get
            {
                return this.GetValue(weight8_Property);
            }
        }

        /// <summary>
        /// The only entry listed by tab4_var; like the curve entries it reads from under
        /// OutputNode.
        /// </summary>
        public static readonly CxvPropertyDeclaration poly_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "poly",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.POLCSDY"
                                });
        public object poly
        {
            get
            {
                return this.GetValue(poly_Property);
            }
        }

        /// <summary>
        /// Declared after poly but still listed by tab2_var together with weight1 to weight8.
        /// </summary>
        public static readonly CxvPropertyDeclaration weight9_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "weight9",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.TBPCRVWT"
                                });
        public object weight9
        {
            get
            {
                return this.GetValue(weight9_Property);
            }
        }

        /// <summary>
        /// C# runs static field initializers in textual order, so this registration follows those
        /// of petro2 through petro30 and the volume, weight and poly entries; tab3_var refers to it
        /// by name, not by position.
        /// </summary>
        public static readonly CxvPropertyDeclaration petro1_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro1",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.ANILCRV"
                                });
        public object petro1
        {
            get
            {
                return this.GetValue(petro1_Property);
            }
        }

        /// <summary>
        /// Highest petro number; tab3_var lists it last, after the string-sorted petro1 to petro30,
        /// so all 31 petro entries appear in that tab's list.
        /// </summary>
        public static readonly CxvPropertyDeclaration petro31_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "petro31",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@OutputNode.UOPKCRV"
                                });
        public object petro31
        {
            get
            {
                return this.GetValue(petro31_Property);
            }
        }

        /// <summary>
        /// The four str_ entries and main_result use CxvParameterProperty instead of a data path.
        /// Each names a parameter identical to its own property name, so its value follows that
        /// parameter rather than a node read.
        /// </summary>
        public static readonly CxvPropertyDeclaration str_petrocurveview_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "str_petrocurveview",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvParameterProperty
                                {
                                    Parameter = "str_petrocurveview"
                                });
        public object str_petrocurveview
        {
            get
            {
                return this.GetValue(str_petrocurveview_Property);
            }
        }

        public static readonly CxvPropertyDeclaration str_weightcurveview_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "str_weightcurveview",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvParameterProperty
                                {
                                    Parameter = "str_weightcurveview"
                                });
        public object str_weightcurveview
        {
            get
            {
                return this.GetValue(str_weightcurveview_Property);
            }
        }

        public static readonly CxvPropertyDeclaration str_volumecurveview_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "str_volumecurveview",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvParameterProperty
                                {
                                    Parameter = "str_volumecurveview"
                                });
        public object str_volumecurveview
        {
            get
            {
                return this.GetValue(str_volumecurveview_Property);
            }
        }

        public static readonly CxvPropertyDeclaration str_polycurveview_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "str_polycurveview",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvParameterProperty
                                {
                                    Parameter = "str_polycurveview"
                                });
        public object str_polycurveview
        {
            get
            {
                return this.GetValue(str_polycurveview_Property);
            }
        }

        public static readonly CxvPropertyDeclaration main_result_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "main_result",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvParameterProperty
                                {
                                    Parameter = "main_result"
                                });
        public object main_result
        {
            get
            {
                return this.GetValue(main_result_Property);
            }
        }

        public static readonly CxvPropertyDeclaration solid_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "solid",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@main_result.Results Summary.Stream-Sum.Dist-Curve.Output.MAXIMUM"
                                });
        public object solid
        {
            get
            {
                return this.GetValue(solid_Property);
            }
        }

        public static readonly CxvPropertyDeclaration tab0_var_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "tab0_var",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvTabItemProperty
                                {
                                    AccessibleDataPaths =
                                    {
                                        @"@mat1",
                                    }
                                });
        public object tab0_var
        {
            get
            {
                return this.GetValue(tab0_var_Property);
            }
        }

        /// <summary>
        /// Lists volume1 to volume8 in numeric order, one name for each volume declaration.
        /// </summary>
        public static readonly CxvPropertyDeclaration tab1_var_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "tab1_var",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvTabItemProperty
                                {
                                    AccessibleDataPaths =
                                    {
                                        @"@volume1",
                                        @"@volume2",
                                        @"@volume3",
                                        @"@volume4",
                                        @"@volume5",
                                        @"@volume6",
                                        @"@volume7",
                                        @"@volume8",
                                    }
                                });
        public object tab1_var
        {
            get
            {
                return this.GetValue(tab1_var_Property);
            }
        }

        /// <summary>
        /// Lists weight1 to weight9; poly, declared between weight8 and weight9, belongs to
        /// tab4_var instead.
        /// </summary>
        public static readonly CxvPropertyDeclaration tab2_var_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "tab2_var",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvTabItemProperty
                                {
                                    AccessibleDataPaths =
                                    {
                                        @"@weight1",
                                        @"@weight2",
                                        @"@weight3",
                                        @"@weight4",
                                        @"@weight5",
                                        @"@weight6",
                                        @"@weight7",
                                        @"@weight8",
                                        @"@weight9",
                                    }
                                });
        public object tab2_var
        {
            get
            {
                return this.GetValue(tab2_var_Property);
            }
        }

        /// <summary>
        /// The petro names are in string order, so petro10 to petro19 come before petro2, and
        /// petro20 to petro29 before petro3, with petro31 appended at the end; all 31 petro entries
        /// are present.
        /// </summary>
        public static readonly CxvPropertyDeclaration tab3_var_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "tab3_var",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvTabItemProperty
                                {
                                    AccessibleDataPaths =
                                    {
                                        @"@petro1",
                                        @"@petro10",
                                        @"@petro11",
                                        @"@petro12",
                                        @"@petro13",
                                        @"@petro14",
                                        @"@petro15",
                                        @"@petro16",
                                        @"@petro17",
                                        @"@petro18",
                                        @"@petro19",
                                        @"@petro2",
                                        @"@petro20",
                                        @"@petro21",
                                        @"@petro22",
                                        @"@petro23",
                                        @"@petro24",
                                        @"@petro25",
                                        @"@petro26",
                                        @"@petro27",
                                        @"@petro28",
                                        @"@petro29",
                                        @"@petro3",
                                        @"@petro30",
                                        @"@petro4",
                                        @"@petro5",
                                        @"@petro6",
                                        @"@petro7",
                                        @"@petro8",
                                        @"@petro9",
                                        @"@petro31",
                                    }
                                });
        public object tab3_var
        {
            get
            {
                return this.GetValue(tab3_var_Property);
            }
        }

        /// <summary>
        /// Groups only poly.
        /// </summary>
        public static readonly CxvPropertyDeclaration tab4_var_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "tab4_var",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvTabItemProperty
                                {
                                    AccessibleDataPaths =
                                    {
                                        @"@poly",
                                    }
                                });
        public object tab4_var
        {
            get
            {
                return this.GetValue(tab4_var_Property);
            }
        }

        /// <summary>
        /// Groups only solid, so this tab's content depends on main_result having been resolved
        /// during the first OnUpdateData.
        /// </summary>
        public static readonly CxvPropertyDeclaration tab5_var_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "tab5_var",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvTabItemProperty
                                {
                                    AccessibleDataPaths =
                                    {
                                        @"@solid",
                                    }
                                });
        public object tab5_var
        {
            get
            {
                return this.GetValue(tab5_var_Property);
            }
        }

        public static readonly CxvPropertyDeclaration APUnitsNode_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "APUnitsNode",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"@main.Stream Results.Units"
                                });
        public object APUnitsNode
        {
            get
            {
                return this.GetValue(APUnitsNode_Property);
            }
        }

        public static readonly CxvPropertyDeclaration OutputNode_Property = CxvPropertyDeclaration.Register(/* PropertyName */ "OutputNode",
                                /* ViewModelType */ typeof(MMMaterial_Result_ViewModel),
                                /* Options */ new CxvVariableProperty
                                {
                                	DataPath = @"Top.appModelV8.Results Summary.Stream-Sum.Dist-Curve.Output"
                                });
        public object OutputNode
        {
            get
            {
                return this.GetValue(OutputNode_Property);
            }
        }
        #endregion

        #region Lifecycle Event Handlers
        protected override void OnUpdateData()
        {
            // main_result is resolved only here; later updates leave it at the value chosen on the
            // initial one.
            if (this.IsInitialUpdate)
            {
                // ExpandDataPath turns the @main alias into a concrete path string, and the string
                // tests below choose which node main_result names.
                string mainPath = ExpandDataPath("@main");
                // A null or empty expansion falls back to Top.appModelV8, the same target as the
                // final else branch.
                if (!string.IsNullOrEmpty(mainPath))
                {
                    // Tests run in order and the first match wins. A path ending in Data.Results
                    // Summary uses @main's parent. Exactly Top.appModelV8.Results Summary uses
                    // Top.appModelV8. A path containing .Blocks. or .Streams. goes up two levels,
                    // and anything else uses Top.appModelV8. Example:
                    // Top.appModelV8.Streams.S1.Data.Results Summary matches the first test, so it
                    // takes the parent, not the grandparent, even though it contains .Streams.
                    if (mainPath.EndsWith("Data.Results Summary"))
                    {
                        //"Results Summary" Node
                        ResolveUpdateParameter("main_result", @"@main.@parent");
                    }
                    else if (mainPath == "Top.appModelV8.Results Summary")
                    {
                        //Batch+ flowsheet's "Results Summary" Node
                        ResolveUpdateParameter("main_result", "Top.appModelV8");
                    }
                    else if (mainPath.Contains(".Blocks.") || mainPath.Contains(".Streams."))
                    {
                        // Stream Result Summary node
                        ResolveUpdateParameter("main_result", @"@main.@parent.@parent");
                    }
                    else
                    {
                        //case node
                        ResolveUpdateParameter("main_result", @"Top.appModelV8");
                    }
                }
                else
                {
                    //case node
                    ResolveUpdateParameter("main_result", @"Top.appModelV8");
                }
            }

            // Runs on every update, not only the first, so accessibility follows the latest data
            // even while the simulator's running state does not change.
            RefreshMaterialFormStatus();

            // Called last, so the base update runs with main_result and IsMaterialFormAccessible
            // already set.
            base.OnUpdateData();
        }

        /// <summary>
        /// Detaches the handler added in the constructor before the base close. Without this, the
        /// shared Default helper's event would keep a reference to this view model and keep calling
        /// RefreshMaterialFormStatus on it whenever the running state changes.
        /// </summary>
        public override void OnViewClosed()
        {
            SimulatorStatusHelperForControls.Default.IsRunningChanged -= Simulator_IsRunningChanged;

            base.OnViewClosed();
        }

        /// <summary>
        /// Raises a change notice for IsBatchFormAccessible on each display update, because that
        /// property is computed on every read and has no setter to raise notices itself.
        /// </summary>
        protected override void OnViewUpdateDisplayEvent()
        {
            // The name is passed as a literal string, so renaming IsBatchFormAccessible means
            // updating it here too; the setter of IsMaterialFormAccessible uses nameof instead.
            OnPropertyChanged("IsBatchFormAccessible");

            base.OnViewUpdateDisplayEvent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Computed fresh on every get. It is false unless AdbTopProvider exists and the flowsheet
        /// path lookup returns a non-empty string; only then does AdbTopProvider decide whether
        /// that path is a batch flowsheet. Nothing is cached, so each binding read repeats the
        /// lookup.
        /// </summary>
        public bool IsBatchFormAccessible
        {
            get
            {
                if (this.AdbTopProvider != null)
                {
                    // Only the emptiness of this path is checked before it is passed on.
                    var batchFlowSheetPath = this.GetAdsFlowsheetPathForStreamSummaryForms();
                    // A null or empty path counts as not batch rather than being handed to
                    // IsBatchFlowsheet.
                    if (!string.IsNullOrEmpty(batchFlowSheetPath))
                    {
                        return this.AdbTopProvider.IsBatchFlowsheet(batchFlowSheetPath);
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Starts false, so the form reads as inaccessible until the first
        /// RefreshMaterialFormStatus, run by the first OnUpdateData or a running-state change.
        /// </summary>
        private bool _isMaterialFormAccessible = false;
        public bool IsMaterialFormAccessible 
        { 
            get => _isMaterialFormAccessible;
            // There is no equality check, so each refresh raises both notices even when the value
            // is unchanged. It also raises IsBatchFormAccessible, whose result does not read this
            // field, so views bound to it re-read it at the same moment.
            set
            {
                _isMaterialFormAccessible = value;
                OnPropertyChanged(nameof(IsMaterialFormAccessible));
                OnPropertyChanged(nameof(IsBatchFormAccessible));
            }
        }

        public bool HasMaterialResultsToDisplay
        {
            get
            {
                //This condition was added to manage the Material-form option that will redirect to a failed node.
                IEnumerable<object> objList = this.ExpandDataPathAndGet("@main.Stream Results.Table", "value");
               
                // ?? false collapses the nullable conversion so callers get a plain bool, true
                // only when the conversion yields true.
                return objList.ValueToBoolean() ?? false;
            }
        }

        /// <summary>
        /// Null means not yet known. Only a non-null answer is kept, so if the action's result
        /// converts to null, the action is invoked again on the next read.
        /// </summary>
        private bool? _canEnableUIThreadInEngSim = null;
        /// <summary>
        /// Asks the Custom Actions node under Top.appModelV8 for CanEnableUIThreadInEngSim and
        /// caches a non-null answer for the life of this view model; once cached, later changes on
        /// the simulator side are not seen.
        /// </summary>
        public bool? CanEnableUIThreadInEngSim
        {
            get
            {
                if (!_canEnableUIThreadInEngSim.HasValue)
                {
                    var actionResult = this.InvokeAction("Top.appModelV8.Custom Actions", "CanEnableUIThreadInEngSim", false);
                    // ValueToBoolean can yield null; storing that null leaves HasValue false and
                    // keeps the lookup open.
                    _canEnableUIThreadInEngSim = actionResult.Result.ValueToBoolean();
                }

                // Returns the cached answer, or null when the action's result did not convert to a
                // bool.
                return _canEnableUIThreadInEngSim;
            }
        }

        /// <summary>
        /// Called from OnUpdateData and from the running-state handler, with the same table path
        /// mat1 binds to.
        /// </summary>
        protected void RefreshMaterialFormStatus()
        {
            RefreshMaterialFormStatus("@main.Stream Results.Table");
        }

        /// <summary>
        /// There are two outcomes. While the case's solver is running and the custom action allows
        /// it, the form is accessible whatever the results hold; otherwise accessibility equals
        /// HasMaterialResultsToDisplay. Example: a running solver with CanEnableUIThreadInEngSim
        /// null or false gives the same result as a stopped solver, the results-table check.
        /// </summary>
        protected void RefreshMaterialFormStatus(string checkedTablePath)
        {
            // && short-circuits left to right, so each link is checked for null before the next is
            // read, and a missing case or solver skips straight to the results check.
            if (this.ResolvedCxsProvider.Case != null
                && this.ResolvedCxsProvider.Case.Solver != null
                && this.ResolvedCxsProvider.Case.Solver.RunState == CxsSolverRunState.kSolverRunning)
            {
                // Compared with == true because the value is bool?, so null and false both fall
                // through. The action behind it is only ever consulted from here while the solver
                // is running.
                if (this.CanEnableUIThreadInEngSim == true)
                {
                    IsMaterialFormAccessible = true;
                    // Returning here skips the table read, so a running solver with the action
                    // allowing it never reads the results node during this refresh.
                    return;
                }
            }

            // Reached when the case or solver is absent, the solver is not running, or the
            // action's answer is not true.
            IsMaterialFormAccessible = this.HasMaterialResultsToDisplay;
        }
        #endregion
    }
}
