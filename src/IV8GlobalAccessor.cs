/*
 * Contract for objects that set a named global, and fill a ref V8Value from one.
 */
namespace V8DotNet
{
	public interface IV8GlobalAccessor{
		void V8GlobalSet(string propertyName,V8Value value);
		void V8GlobalGet(ref V8Value value,string propertyName);
	}
}
