using System.Collections.Generic;
using System.Reflection;
using Vcl.Native;

// WinForms under Mono is not safe to drive from several threads at once, so the tests run one by one.
[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace Ixvotix.Tests
{
	static class FormHelpers
	{
		/// <summary>
		/// A private field of a form, as its designer made it.
		/// </summary>
		public static T Field<T>( object aForm, string aName )
		{
			return (T)aForm.GetType().GetField( aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).GetValue( aForm );
		}

		/// <summary>
		/// The pins linked to a pin of a native object, each as "handle.PinName", in order.
		/// </summary>
		public static string[] Links( int aHandle, string aPinName )
		{
			List<string> Result = new List<string>();
			foreach( KeyValuePair<int, string> Link in Access.VCL_GetPinLinks( aHandle, aPinName ) )
				Result.Add( Link.Key + "." + Link.Value );

			Result.Sort( System.StringComparer.Ordinal );
			return Result.ToArray();
		}

		/// <summary>
		/// The pins given, in the order Links gives them.
		/// </summary>
		public static string[] Pins( params string[] aPins )
		{
			System.Array.Sort( aPins, System.StringComparer.Ordinal );
			return aPins;
		}

		public static string Pin( int aHandle, string aPinName )
		{
			return aHandle + "." + aPinName;
		}
	}
}
