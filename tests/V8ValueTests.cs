using Xunit;

namespace V8DotNet.Tests
{
	public class V8ValueTests
	{
		[Fact]
		public unsafe void ReadsBooleanAndNumberAndGivesBackItsPointer(){
			v8.Value boolean = new v8.Value(true);
			v8.Value number = new v8.Value(2.5);
			V8Value booleanValue = new V8Value(&boolean);
			V8Value numberValue = new V8Value(&number);
			Assert.True(booleanValue.IsBoolean() && !booleanValue.IsNumber() && booleanValue.BooleanValue());
			Assert.True(numberValue.IsNumber() && !numberValue.IsBoolean());
			Assert.Equal(2.5,numberValue.NumberValue());
			Assert.True(numberValue.GetValue() == &number);
		}
	}
}
