/*
 * Declares seven read-only view-model properties. Each is registered once as a static
 * CxvPropertyDeclaration and bound through a CxvVariableProperty to a node under @main.Input:
 * three PV properties, three OP properties and lbtuSetPoint. Each CLR getter only calls GetValue
 * with its declaration, so values come from the base view model's store and no field here holds
 * them. No property has a setter, so this class never writes anything back. Registration runs in
 * static initializers, so the declarations exist before any instance is created.
 */
using BelneLia.AspenCxs;
using BelneLia.AspenCxs.CxsViewModel;
using BelneLia.LanroVex.MMControls;
using BelneLia.LanroVex.Localization;
using BelneLia.WpfControls.Engineering;
using System.Windows.Interop;
using Microsoft.Practices.Unity;

namespace BelneLia.LanroVex.MMForms.Streams.Control
{
	public partial class MMControl_Input_Spec_ViewModel : MMTabPageViewModel
	{
	
		/// <summary>
		/// The first argument is the registered name and matches the CLR property below. Every
		/// declaration in this file pairs the two this way, so rename them together.
		/// </summary>
		public static readonly CxvPropertyDeclaration PVBlock_Property = CxvPropertyDeclaration.Register(
			"PVBlock",
			typeof(MMControl_Input_Spec_ViewModel),
			new CxvVariableProperty
			{
				DataPath = "@main.Input.FVN_BLOCK",
			}
		);
		
		public object PVBlock
		{
			get { return GetValue(PVBlock_Property); }
		}

		/// <summary>
		/// PVStream reads FVN_STREAM. It has the same shape as PVBlock and differs only in the last
		/// path segment.
		/// </summary>
		public static readonly CxvPropertyDeclaration PVStream_Property = CxvPropertyDeclaration.Register(
			"PVStream",
			typeof(MMControl_Input_Spec_ViewModel),
			new CxvVariableProperty
			{
				DataPath = "@main.Input.FVN_STREAM",
			}
		);
		
		public object PVStream
		{
			get { return GetValue(PVStream_Property); }
		}

		public static readonly CxvPropertyDeclaration PVVariable_Property = CxvPropertyDeclaration.Register(
			"PVVariable",
			typeof(MMControl_Input_Spec_ViewModel),
			new CxvVariableProperty
			{
				DataPath = "@main.Input.FVN_VARIABLE",
			}
		);
		
		public object PVVariable
		{
			get { return GetValue(PVVariable_Property); }
		}

		/// <summary>
		/// The OP trio mirrors the PV trio above, but it reads the VARY* nodes instead of the FVN_*
		/// ones.
		/// </summary>
		public static readonly CxvPropertyDeclaration OPBlock_Property = CxvPropertyDeclaration.Register(
			"OPBlock",
			typeof(MMControl_Input_Spec_ViewModel),
			new CxvVariableProperty
			{
				DataPath = "@main.Input.VARYBLOCK",
			}
		);
		
		public object OPBlock
		{
			get { return GetValue(OPBlock_Property); }
		}

		public static readonly CxvPropertyDeclaration OPStream_Property = CxvPropertyDeclaration.Register(
			"OPStream",
			typeof(MMControl_Input_Spec_ViewModel),
			new CxvVariableProperty
			{
				DataPath = "@main.Input.VARYSTREAM",
			}
		);
		
		public object OPStream
		{
			get { return GetValue(OPStream_Property); }
		}

		public static readonly CxvPropertyDeclaration OPVariable_Property = CxvPropertyDeclaration.Register(
			"OPVariable",
			typeof(MMControl_Input_Spec_ViewModel),
			new CxvVariableProperty
			{
				DataPath = "@main.Input.VARYVARIABLE",
			}
		);
		
		public object OPVariable
		{
			get { return GetValue(OPVariable_Property); }
		}

		/// <summary>
		/// lbtuSetPoint keeps its lowercase name in both the registration string and the property,
		/// and it reads the SETPOINT node.
		/// </summary>
		public static readonly CxvPropertyDeclaration lbtuSetPoint_Property = CxvPropertyDeclaration.Register(
			"lbtuSetPoint",
			typeof(MMControl_Input_Spec_ViewModel),
			new CxvVariableProperty
			{
				DataPath = "@main.Input.SETPOINT",
			}
		);
		
		public object lbtuSetPoint
		{
			get { return GetValue(lbtuSetPoint_Property); }
		}
	}
}
