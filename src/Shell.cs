using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows.Forms;

namespace V8DotNet
{
	public class Shell : IDisposable
	{
		private unsafe V8DotNet.Native.V8Shell* nativeShell;
		private Dictionary<string,IV8GlobalAccessor> globalAccessors;
		private bool disposed;

		public unsafe Shell(){
			this.nativeShell = (V8DotNet.Native.V8Shell*)Marshal.AllocHGlobal(sizeof(V8DotNet.Native.V8Shell));
			this.globalAccessors = new Dictionary<string,IV8GlobalAccessor>();
		}

		/// <summary>
		/// Function that handles managed disposal.
		/// </summary>
		private void DisposeManaged(){
			this.DisposeUnmanaged();
			this.disposed = true;
		}
		
		/// <summary>
		/// Function that handles unmanaged disposal.
		/// </summary>
		unsafe private void DisposeUnmanaged(){
			// The disposed check and the cleared pointer both stop a repeat call from deleting the
			// native shell twice.
			if(this.nativeShell != null && !disposed){
				Module1.Delete(this.nativeShell,0);
				this.nativeShell = null;
			}
		}

		public unsafe string GetVersion(){
			// Copies the native version string into a managed string.
			return new string(Module1.version());
		}
		
		/// <summary>
		/// Add global variable with specified name, which is passed to and managed by the provided accessor object.
		/// </summary>
		/// <param name="name">The variable name.</param>
		/// <param name="accessorObject">The accessor object that gets and sets the variable.</param>
		public void AddGlobalVariable(string name,IV8GlobalAccessor accessorObject){
			// Dictionary.Add throws on a duplicate or null name, so each name maps to exactly one
			// accessor.
			globalAccessors.Add(name,accessorObject);
		}
	
		/// <summary>
		/// Disposing decision function that will first be called.
		/// </summary>
		/// <param name="isDisposing">Is disposing or not.</param>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing) {
			if(isDisposing){
				this.DisposeManaged();
			}
			else{
				this.DisposeUnmanaged();
			}
		}
		
		/// <summary>
		/// Call when a Shell is disposed.
		/// </summary>
		public void Dispose() {
			this.Dispose(true);
			// The native shell is already freed here, so finalization is suppressed.
			GC.SuppressFinalize(this);
		}
	}
}
