/*
 * Turns each NAME=VALUE argument into a native boolean or number, keeps it in a ValueAccessor and
 * registers that accessor with the shell as global NAME. A rejected registration prints its
 * ArgumentException message and skips the report of types and conversions.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using V8DotNet;

namespace Example
{
	/// <summary>
	/// Holds one global variable's value as a V8Value.
	/// </summary>
	public class ValueAccessor : IV8GlobalAccessor
	{
		/// <summary>
		/// Both methods ignore propertyName and share this one field, so each accessor serves a
		/// single variable.
		/// </summary>
		private V8Value value;

		public void V8GlobalSet(string propertyName,V8Value value){
			this.value = value;
		}

		public void V8GlobalGet(ref V8Value value,string propertyName){
			value = this.value;
		}
	}

	public static class Program
	{
		/// <summary>
		/// Prints the version, then adds each NAME=VALUE argument (true, false or a number) as a global variable.
		/// </summary>
		public static unsafe void Main(string[] args){
			using(Shell shell = new Shell()){
				Console.WriteLine("version: " + shell.GetVersion());
				foreach(string arg in args){
					// Splitting at most twice keeps later '=' signs in the value: "a=b=c" gives
					// name "a" and value "b=c".
					string[] pair = arg.Split(new char[]{'='},2);
					bool flag;
					// "true" or "false", in any case, becomes a boolean; anything else is parsed
					// as an invariant-culture number.
					v8.Value* raw = (v8.Value*)Marshal.AllocHGlobal(sizeof(v8.Value));
					*raw = bool.TryParse(pair[1],out flag) ? new v8.Value(flag) : new v8.Value(double.Parse(pair[1],CultureInfo.InvariantCulture));
					V8Value value = new V8Value(raw);
					ValueAccessor accessor = new ValueAccessor();
					accessor.V8GlobalSet(pair[0],value);
					try{
						shell.AddGlobalVariable(pair[0],accessor);
					}
					catch(ArgumentException e){
						Console.WriteLine(pair[0] + ": " + e.Message);
						continue;
					}
					Console.WriteLine(pair[0] + ": " + (value.IsBoolean() ? "boolean" : "number") + ", BooleanValue " + value.BooleanValue() + ", NumberValue " + value.NumberValue().ToString(CultureInfo.InvariantCulture));
				}
			}
		}
	}
}
