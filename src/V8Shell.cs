using System.Runtime.InteropServices;

namespace V8DotNet.Native
{
	/// <summary>
	/// The library's native shell, allocated by Shell and freed by Module1.Delete.
	/// </summary>
	internal struct V8Shell
	{
	}
}

internal static unsafe partial class Module1
{
	/// <summary>
	/// Frees a native shell; the size is not needed.
	/// </summary>
	internal static void Delete(V8DotNet.Native.V8Shell* shell,int size){
		Marshal.FreeHGlobal((System.IntPtr)shell);
	}
}
