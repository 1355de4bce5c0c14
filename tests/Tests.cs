/*
 * Exercises the managed wrapper over the native engine: V8Value type checks and its pointer round
 * trip, the Shell version string, the naming rules for global variables, and Dispose releasing the
 * native shell.
 */
using System;
using System.Reflection;
using Xunit;

namespace V8DotNet.Tests
{
	public class Tests
	{
		/// <summary>
		/// Its callbacks do nothing, because the registration tests need only an instance.
		/// </summary>
		private class Accessor : IV8GlobalAccessor
		{
			public void V8GlobalSet(string propertyName,V8Value value){}
			public void V8GlobalGet(ref V8Value value,string propertyName){}
		}

		private static unsafe void* NativeShell(Shell shell){
			// Reads the private nativeShell field by reflection and unboxes the Pointer, so tests
			// can see whether the native object is still held.
			return Pointer.Unbox(typeof(Shell).GetField("nativeShell",BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shell));
		}

		[Fact]
		public unsafe void ReadsBooleanAndNumberAndGivesBackItsPointer(){
			v8.Value boolean = new v8.Value(true);
			v8.Value number = new v8.Value(2.5);
			V8Value booleanValue = new V8Value(&boolean);
			V8Value numberValue = new V8Value(&number);
			Assert.True(booleanValue.IsBoolean() && !booleanValue.IsNumber() && booleanValue.BooleanValue());
			Assert.True(numberValue.IsNumber() && !numberValue.IsBoolean());
			Assert.Equal(2.5,numberValue.NumberValue());
			// V8Value keeps the address it was given, so GetValue returns that same pointer.
			Assert.True(numberValue.GetValue() == &number);
		}

		[Fact]
		public void GetVersionGivesTheEngineVersion(){
			using(Shell shell = new Shell()){
				Assert.Equal("V8 stand-in (stubs/)",shell.GetVersion());
			}
		}

		[Fact]
		public void AddGlobalVariableKeepsOneAccessorAName(){
			using(Shell shell = new Shell()){
				shell.AddGlobalVariable("x",new Accessor());
				// A name already registered is rejected, even with a new accessor.
				Assert.Throws<ArgumentException>(() => shell.AddGlobalVariable("x",new Accessor()));
				Assert.Throws<ArgumentNullException>(() => shell.AddGlobalVariable(null,new Accessor()));
			}
		}

		[Fact]
		public unsafe void DisposeFreesTheNativeShellOnce(){
			Shell shell = new Shell();
			Assert.True(NativeShell(shell) != null);
			shell.Dispose();
			Assert.True(NativeShell(shell) == null);
			// The second Dispose must not throw once the pointer is null.
			shell.Dispose();
		}
	}
}
