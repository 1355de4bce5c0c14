// Stand-in for the part of the V8 JavaScript engine that the library calls: V8 itself can't be
// linked here the way a mixed-mode assembly links it. It does V8's own conversions.
using System.Runtime.InteropServices;

namespace v8
{
	/// <summary>
	/// A JavaScript boolean or number.
	/// </summary>
	public struct Value
	{
		internal bool isBoolean;
		internal double number;

		/// <summary>
		/// Makes a boolean, as Boolean::New does.
		/// </summary>
		public Value(bool value){
			this.isBoolean = true;
			this.number = value ? 1 : 0;
		}

		/// <summary>
		/// Makes a number, as Number::New does.
		/// </summary>
		public Value(double value){
			this.isBoolean = false;
			this.number = value;
		}
	}
}

internal static unsafe partial class Module1
{
	private static readonly sbyte* versionString = (sbyte*)Marshal.StringToHGlobalAnsi("V8 stand-in (stubs/)");

	internal static sbyte* version(){
		return versionString;
	}

	internal static bool IsBoolean(v8.Value* value){
		return value->isBoolean;
	}

	internal static bool IsNumber(v8.Value* value){
		return !value->isBoolean;
	}

	/// <summary>
	/// JavaScript's ToBoolean: a number is false for 0, -0 and NaN.
	/// </summary>
	internal static bool BooleanValue(v8.Value* value){
		return value->number != 0 && !double.IsNaN(value->number);
	}

	/// <summary>
	/// JavaScript's ToNumber: true is 1 and false is 0.
	/// </summary>
	internal static double NumberValue(v8.Value* value){
		return value->number;
	}
}
