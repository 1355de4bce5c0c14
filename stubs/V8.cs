// Stand-in for the part of the V8 engine that the library calls, doing V8's own conversions.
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

		public Value(bool value){
			this.isBoolean = true;
			this.number = value ? 1 : 0;
		}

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
