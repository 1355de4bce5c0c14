/*
 * Wraps a raw pointer to a native V8 value and answers boolean and number queries by passing that
 * stored pointer to the matching Module1 function.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Windows.Forms;

namespace V8DotNet
{
	public class V8Value
	{
		private unsafe v8.Value* innerValue;
		
		public unsafe V8Value(v8.Value* v8Value)
		{
			this.innerValue = v8Value;
		}
		
		
		/// <summary>
		/// Marshals the bool return as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool BooleanValue(){
			return Module1.BooleanValue(this.innerValue);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsBoolean(){
			return Module1.IsBoolean(this.innerValue);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsNumber(){
			return Module1.IsNumber(this.innerValue);
		}
		
		public unsafe double NumberValue(){
			return Module1.NumberValue(this.innerValue);
		}
		
		
		/// <summary>
		/// Returns the pointer exactly as the constructor received it.
		/// </summary>
		public unsafe v8.Value* GetValue(){
			return this.innerValue;
		}
	}
}
